/*
 * Runs before SecretUnlock's Awake and, when value_keepSecrets is 0, adds a hideEvent listener
 * that reactivates the secret object whenever the event fires. Both branches return true, so the
 * original Awake still runs afterwards.
 */
using HarmonyLib;

namespace KeepTheSecrets
{
    [HarmonyPatch(typeof(SecretUnlock), "Awake")]
    internal class Patch_KeepPropOnUnlockScene
    {
        [HarmonyPrefix]
        public static bool Prefix(SecretUnlock __instance)
        {
            if (KeepTheSecretsInit.value_keepSecrets == 0)
            {
                __instance.hideEvent.AddListener(delegate ()
                {
                    __instance.m_secretObject.gameObject.SetActive(true);
                });

                return true;
            }
            return true;
        }
    }
}
