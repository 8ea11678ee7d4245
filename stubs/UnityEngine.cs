// A plain stand-in for the Unity engine; Engine plays its clock and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public class RequireComponent(Type type) : Attribute { public Type type = type; }

public record struct Vector2Int(int x, int y)
{
    public static Vector2Int operator -(Vector2Int a, Vector2Int b) => new(a.x - b.x, a.y - b.y);
}

public record struct Vector3(float x, float y, float z);

public struct Quaternion { }

public class GameObject
{
    public string name;
    public bool activeSelf { get; private set; } = true;
    public readonly Transform transform;
    internal List<Component> components = new();

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }

    /// <summary>
    /// This only sets the flag, whereas Unity also deactivates the object's components and
    /// children.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    private Component AddComponent(Type type)
    {
        foreach (var required in type.GetCustomAttributes<RequireComponent>())
            AddComponent(required.type);
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        // Start runs here, inside AddComponent, whereas Unity calls Start later, before the
        // component's first frame update.
        type.GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        return component;
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public string name => gameObject.name;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
}

public record WaitForSeconds(float seconds);

public class Animator : Component
{
    public int lastTrigger;
    /// <summary>
    /// This hashes with string.GetHashCode, which .NET may vary between runs, unlike Unity's fixed
    /// hash for a name.
    /// </summary>
    public static int StringToHash(string name) => name.GetHashCode();
    public void SetTrigger(int id) => lastTrigger = id;
}

public class AudioSource : Component
{
    public int plays;
    public void Play() => plays++;
}

public static class Engine
{
    private static float time;
    private static readonly List<(float due, IEnumerator routine)> waiting = new();

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
            waiting.Add((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
    }

    public static void Advance(float seconds)
    {
        time += seconds;
        var due = waiting.FindAll(w => w.due <= time);
        waiting.RemoveAll(due.Contains);
        due.ForEach(w => Run(w.routine));
    }

    public static void Load(Component component, params (string field, object value)[] fields)
    {
        foreach (var (field, value) in fields)
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }
}
