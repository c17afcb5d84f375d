/*
 * Adds the plugin, registers a DeerMeat prefab, kills a character named by the first command-line
 * argument and prints every spawned copy's name, stack and position.
 */
#:project src/EikthyrDropDeer.csproj
#:property PublishAot=false
using EikthyrDropDeer;
using UnityEngine;

new GameObject("BepInEx").AddComponent<EikthyrDropDeerPlugin>();
GameObject prefab = new("DeerMeat");
prefab.AddComponent<ItemDrop>();
ZNetScene.instance = new() { m_prefabs = { prefab } };
new GameObject(args[0]).AddComponent<Character>().OnDeath();
UnityEngine.Object.instantiated.ForEach(meat => Console.WriteLine($"{meat.name} {meat.GetComponent<ItemDrop>().m_itemData.m_stack} {meat.transform.position}"));
