// Plain stand-in for the Unity engine.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public static List<GameObject> instantiated = new();
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // Copies keep the original's name here; Unity appends "(Clone)".
        GameObject copy = new(original.name) { transform = { position = position } };
        copy.components = original.components.ConvertAll(component => (MonoBehaviour)component.MemberwiseClone());
        copy.components.ForEach(component => component.gameObject = copy);
        instantiated.Add(copy);
        return copy;
    }
}
public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}
public class Transform { public Vector3 position; }
public class GameObject : Object
{
    public Transform transform = new();
    internal List<MonoBehaviour> components = new();
    public GameObject(string name) { this.name = name; }
    /// <summary>
    /// A no-op here; Unity activates or deactivates the object.
    /// </summary>
    public void SetActive(bool value) { }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new() { gameObject = this, name = this.name };
        components.Add(component);
        // Only a non-public Awake runs here; Unity calls public ones too.
        typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        return component;
    }
}
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}
public struct Quaternion { public static Quaternion identity; }
public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}
