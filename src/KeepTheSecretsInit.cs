/*
 * Registers a plugin that waits for the game's ServiceLocator and save-loader service, then binds
 * a config entry, builds a two-choice settings slider and copies the stored choice into the static
 * value_keepSecrets. After that it applies all Harmony patches, which read value_keepSecrets,
 * where 0 means secrets stay shown.
 */
using System.Collections;
using UFoxLib;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;
using static SettingsInstance;
using static UnityEngine.Debug;

namespace KeepTheSecrets
{
    [BepInDependency("obletix.ufoxlib", "1.0.0")]
    [BepInPlugin("obletix.KeepTheSecrets", "KeepTheSecrets", "1.0.0")]
    public class KeepTheSecretsInit : BaseUnityPlugin
    {
        private void SettingManager()
        {
            ConfigKeepSecrets = Config.Bind<bool>("Gameplay", "KeepSecretProps",
                true, "keeps secret objects on maps when you unlock them");
            // The slider index is the inverse of the bool: a stored true starts it at 0 (Enabled),
            // and false starts it at 1. Each change goes through KeepSecrets_OnValueChanged, which
            // writes both the static and the config entry.
            ObletixModUtilities.CreateSetting(false, SettingsType.Slider, "Keep Secret Spots on Maps", "Keep secrets",
                "KTS_TOOLTIP", "GAMEPLAY", 0f, ConfigKeepSecrets.Value ? 0 : 1,
                new string[] { "Enabled", "Disabled" }, 0f, 1f).OnValueChanged += KeepSecrets_OnValueChanged;
        }

        private void Awake()
        {
            StartCoroutine(WaitForService());
        }

        private IEnumerator WaitForService()
        {
            // Waits frame by frame until a ServiceLocator exists in the scene, and only then tries
            // the save-loader lookup.
            yield return new WaitUntil(() => FindObjectOfType<ServiceLocator>() != null);
            yield return new WaitUntil(() => ServiceLocator.GetService<ISaveLoaderService>() != null);
            LoadMod_Delayed();
        }

        private void LoadMod_Delayed()
        {

            // Must run before the next call, because that call reads ConfigKeepSecrets, which is
            // only assigned here.
            SettingManager();

            // Sets the option from the stored config value, as the slider starts.
            KeepSecrets_OnValueChanged(ConfigKeepSecrets.Value ? 0 : 1);


            new Harmony("KeepTheSecretsPatcher").PatchAll();

            Log("---KEEP THE SECRETS: Mod loaded");
        }

        //value 0 = enabled, 1 = disabled
        public static int value_keepSecrets;

        //presumably used for loading the settings when game starts
        public static ConfigEntry<bool> ConfigKeepSecrets;
        //called when the slider value changes
        public void KeepSecrets_OnValueChanged(int value) { value_keepSecrets = value; ConfigKeepSecrets.Value = value == 0; }
    }
}
