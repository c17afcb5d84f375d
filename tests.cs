/*
 * A single xunit test: with a DeerMeat prefab registered, an Eikthyr(Clone) death must spawn 5 to
 * 12 drops of stack 1, while a Boar death, a renamed prefab or a null ZNetScene must spawn none.
 */
#:package xunit.v3@3.2.2
#:project src/EikthyrDropDeer.csproj
#:property PublishAot=false
using EikthyrDropDeer;
using UnityEngine;
using Xunit;

public class EikthyrDropDeerTests
{
    [Fact]
    public void DropsDeerMeatWhenEikthyrDies()
    {
        new GameObject("BepInEx").AddComponent<EikthyrDropDeerPlugin>();
        GameObject prefab = new("DeerMeat");
        prefab.AddComponent<ItemDrop>();
        ZNetScene.instance = new() { m_prefabs = { prefab } };
        List<GameObject> drops = UnityEngine.Object.instantiated;
        void Die(string name) => new GameObject(name).AddComponent<Character>().OnDeath();

        Die("Eikthyr(Clone)");
        Assert.InRange(drops.Count, 5, 12);
        Assert.All(drops, meat => Assert.Equal(1, meat.GetComponent<ItemDrop>().m_itemData.m_stack));
        // drops is the static instantiated list itself, so this also clears the global record.
        drops.Clear();
        Die("Boar");
        prefab.name = "Boar";
        Die("Eikthyr");
        ZNetScene.instance = null;
        Die("Eikthyr");
        Assert.Empty(drops);
    }
}
