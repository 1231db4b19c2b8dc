using HarmonyLib;
using UnityEngine;

namespace KeepTheSecrets
{
    [HarmonyPatch(typeof(SecretUnlock), "UnlockSecret", null)]
    internal class Patch_KeepPropOnUnlock
    {
        [HarmonyPostfix]
        public static void Postfix(SecretUnlock __instance)
        {
            // Runs after the game's own unlock logic, so the secret object is re-shown even if
            // that logic hid it; skipped when the option is 1 (disabled).
            if (KeepTheSecretsInit.value_keepSecrets == 0)
            {
                Renderer[] rArr = __instance.m_secretObject.GetComponentsInChildren<Renderer>();
                for (int i = 0; i < rArr.Length; i++)
                {
                    // Renderer.materials hands back per-renderer instances, so edits must be
                    // written back below to take effect.
                    Material[] rArrMaterials = rArr[i].materials;
                    for (int j = 0; j < rArrMaterials.Length; j++)
                    {
                        // Only materials with an emission colour get the keyword turned off,
                        // dimming the glow.
                        if (rArrMaterials[j].HasProperty("_EmissionColor"))
                        {
                            rArrMaterials[j].DisableKeyword("_EMISSION");
                        }

                    }
                    rArr[i].materials = rArrMaterials;

                }
                __instance.m_secretObject.gameObject.SetActive(true);

            }
        }
    }
}
