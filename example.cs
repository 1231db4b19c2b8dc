/*
 * Runs the plugin once against the stubs: after two Ticks let it set up, one prop already named in
 * the save set and one unlocked on the spot are built, and their active flags are printed.
 */
#:project src/KeepTheSecrets.csproj
#:property PublishAot=false
using UnityEngine;

new GameObject("BepInEx").AddComponent<KeepTheSecrets.KeepTheSecretsInit>();
new GameObject("Game").AddComponent<ServiceLocator>();
MonoBehaviour.Tick();
MonoBehaviour.Tick();
ServiceLocator.GetService<SaveLoader>().Add("Found");
foreach (string name in new[] { "Found", "New" })
{
    GameObject prop = new GameObject(name);
    prop.AddComponent<Rigidbody>();
    SecretUnlock secret = prop.AddComponent<SecretUnlock>();
    if (name == "New")
    {
        secret.UnlockSecret();
    }
    Console.WriteLine(name + " shown: " + prop.activeSelf);
}
