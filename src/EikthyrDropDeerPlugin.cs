/*
 * When a character whose object name contains "eikthyr" in any letter case dies, this spawns 5 to
 * 12 single DeerMeat items around its position. Awake applies the assembly's Harmony patches,
 * which adds a postfix to Character.OnDeath. That postfix hands the position to DropDeerMeat.
 */
using System;
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace EikthyrDropDeer
{
    [BepInPlugin("com.alnofen.eikthyrdropdeer", "EikthyrDropDeer", "1.0.0")]
    public class EikthyrDropDeerPlugin : BaseUnityPlugin
    {
        private void Awake()
        {
            Harmony harmony = new Harmony("com.alnofen.eikthyrdropdeer");
            harmony.PatchAll();
            Logger.LogInfo("[EikthyrDropDeer] Initialized");
        }

        [HarmonyPatch(typeof(Character), "OnDeath")]
        private static class Character_OnDeath_Patch
        {
            private static void Postfix(Character __instance)
            {
                // Without a live instance and a name, there is nothing to match against.
                if (__instance == null || __instance.name == null)
                {
                    return;
                }

                // Substring match, so suffixed instance names also qualify.
                if (__instance.name.IndexOf("eikthyr", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    DropDeerMeat(__instance.transform.position);
                }
            }
        }

        private static void DropDeerMeat(Vector3 position)
        {
            // With no scene or no prefab, nothing is dropped and no error is raised.
            if (ZNetScene.instance == null)
            {
                return;
            }

            GameObject prefab = ZNetScene.instance.GetPrefab("DeerMeat");
            if (prefab == null)
            {
                return;
            }

            // Integer Range excludes its upper bound, so count runs from 5 to 12.
            int count = UnityEngine.Random.Range(5, 13);
            for (int i = 0; i < count; i++)
            {
                // Each item is scattered up to half a unit sideways and raised half a unit.
                Vector3 offset = new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0.5f, UnityEngine.Random.Range(-0.5f, 0.5f));
                GameObject instance = UnityEngine.Object.Instantiate(prefab, position + offset, Quaternion.identity);
                if (instance != null)
                {
                    instance.SetActive(true);
                    ItemDrop item = instance.GetComponent<ItemDrop>();
                    if (item != null)
                    {
                        // Each item is a stack of one, so count equals the meat pieces dropped.
                        item.m_itemData.m_stack = 1;
                    }
                }
            }
        }
    }
}
