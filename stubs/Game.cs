// Plain stand-ins for BepInEx and the game.
using System.Collections.Generic;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : System.Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin : MonoBehaviour { protected LogSource Logger = new(); }
    /// <summary>
    /// Prints straight to the console; BepInEx routes logs through its listeners.
    /// </summary>
    public class LogSource { public void LogInfo(object data) => System.Console.WriteLine(data); }
}

public class Character : MonoBehaviour { public virtual void OnDeath() { } }
public class ZNetScene
{
    public static ZNetScene instance;
    public List<GameObject> m_prefabs = new();
    public GameObject GetPrefab(string name) => m_prefabs.Find(prefab => prefab.name == name);
}
public class ItemDrop : MonoBehaviour { public ItemData m_itemData; public struct ItemData { public int m_stack; } }
