/*
 * Tests the plugin against the stubs, with state built once in the static constructor and shared
 * by all tests. Secret builds a prop under a chosen menu option; since every prop is named Secret,
 * one unlock marks all later props as found.
 */
using KeepTheSecrets;
using UnityEngine;
using Xunit;

public class Tests
{
    private static string atLoad;
    private static SettingsInstance setting;

    static Tests()
    {
        // Binding first with default true creates the entry, so the stub's Bind hands this false
        // entry to any later Bind of the same key.
        new GameObject("BepInEx").AddComponent<KeepTheSecretsInit>().Config.Bind("Gameplay", "KeepSecretProps", true, "").Value = false;
        MonoBehaviour.Tick();
        new GameObject("Game").AddComponent<ServiceLocator>();
        MonoBehaviour.Tick();
        MonoBehaviour.Tick();
        setting = ServiceLocator.GetService<GlobalSettingsHandler>()[0];
        atLoad = string.Join(" ", setting.value, KeepTheSecretsInit.value_keepSecrets, setting.name, setting.category,
            string.Join(" ", setting.options));
    }

    private static SecretUnlock Secret(int option, params Material[] materials)
    {
        setting.ChangeValue(option);
        GameObject prop = new GameObject("Secret");
        prop.AddComponent<Rigidbody>();
        prop.AddComponent<Renderer>().materials = materials;
        // SecretUnlock is added last because its Awake takes the first Rigidbody on the object.
        return prop.AddComponent<SecretUnlock>();
    }

    [Fact]
    public void Load()
    {
        // Config stored as false loads as option 1, Disabled; MenuSetsOption checks that choosing
        // option 0 sets the config to true.
        Assert.Equal("1 1 Keep Secret Spots on Maps GAMEPLAY Enabled Disabled", atLoad);
    }

    [Fact]
    public void MenuSetsOption()
    {
        setting.ChangeValue(0);
        Assert.Equal(0, KeepTheSecretsInit.value_keepSecrets);
        Assert.True(KeepTheSecretsInit.ConfigKeepSecrets.Value);
    }

    [Fact]
    public void UnlockKeepsPropWithoutGlow()
    {
        Material glowing = new Material { properties = { "_EmissionColor" }, keywords = { "_EMISSION" } };
        Material plain = new Material { keywords = { "_EMISSION" } };
        SecretUnlock kept = Secret(0, glowing, plain);
        kept.UnlockSecret();
        SecretUnlock hidden = Secret(1);
        hidden.UnlockSecret();
        // Only the material with the _EmissionColor property loses _EMISSION.
        Assert.Empty(glowing.keywords);
        Assert.Single(plain.keywords);
        Assert.True(kept.gameObject.activeSelf && !hidden.gameObject.activeSelf);
    }

    [Fact]
    public void FoundSecretShownAtMapLoad()
    {
        Secret(1).UnlockSecret();
        Assert.True(Secret(0).gameObject.activeSelf);
        Assert.False(Secret(1).gameObject.activeSelf);
    }
}
