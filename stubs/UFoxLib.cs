// Stand-in for UFoxLib.
namespace UFoxLib
{
    public static class ObletixModUtilities
    {
        public static SettingsInstance CreateSetting(bool hidden, SettingsInstance.SettingsType type, string name,
            string shortName, string tooltip, string category, float defaultValue, int value, string[] options,
            float minValue, float maxValue)
        {
            SettingsInstance setting = new SettingsInstance { name = name, category = category, options = options, value = value };
            ServiceLocator.GetService<GlobalSettingsHandler>().Add(setting);
            return setting;
        }
    }
}
