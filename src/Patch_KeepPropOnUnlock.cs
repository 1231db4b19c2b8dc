/*
 * Runs after a secret unlocks, and only when value_keepSecrets is 0. It turns off emission on the
 * secret object's renderer materials, then reactivates that object so it stays visible.
 */
using HarmonyLib;
using UnityEngine;

namespace KeepTheSecrets
{
    [HarmonyPatch(typeof(SecretUnlock), "UnlockSecret")]
    internal class Patch_KeepPropOnUnlock
    {
        [HarmonyPostfix]
        public static void Postfix(SecretUnlock __instance)
        {
            if (KeepTheSecretsInit.value_keepSecrets == 0)
            {
                Renderer[] renderers = __instance.m_secretObject.GetComponentsInChildren<Renderer>();
                for (int i = 0; i < renderers.Length; i++)
                {
                    Material[] materials = renderers[i].materials;
                    for (int j = 0; j < materials.Length; j++)
                    {
                        // Only materials with an _EmissionColor property get the _EMISSION keyword
                        // disabled; other materials are left unchanged.
                        if (materials[j].HasProperty("_EmissionColor"))
                        {
                            materials[j].DisableKeyword("_EMISSION");
                        }

                    }
                    renderers[i].materials = materials;

                }
                __instance.m_secretObject.gameObject.SetActive(true);

            }
        }
    }
}
