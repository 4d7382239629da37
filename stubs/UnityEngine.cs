// Plain stand-in for the Unity engine: only what the level's scripts and their host use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal bool destroyed;
    public static implicit operator bool(Object o) => o is not null && !o.destroyed && (o is not Component c || c.gameObject);
    /// <summary>
    /// Destruction takes effect at once here and deactivates a GameObject, whereas Unity delays it
    /// until the end of the frame.
    /// </summary>
    public static void Destroy(Object o) { o.destroyed = true; (o as GameObject)?.SetActive(false); }
}

public record struct Vector3(float x, float y, float z);
public record struct Quaternion(float x, float y, float z, float w);
public record struct Color(float r, float g, float b, float a)
{
    public static Color black => new(0, 0, 0, 1);
    public static Color white => new(1, 1, 1, 1);
}

public class AudioClip : Object { }
public record WaitForSeconds(float seconds);

public static class Time
{
    public static float time;

    public static void Step(float seconds)
    {
        time += seconds;
        foreach (var g in GameObject.all) if (g.activeSelf) { g.SendMessage("Update"); g.Resume(); }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponentInChildren<T>() where T : Component =>
        gameObject.GetComponent<T>() ?? transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    internal List<Transform> children = new();
    Transform parent;
    public int childCount => children.Count;

    public void SetParent(Transform p)
    {
        var old = parent;
        old?.children.Remove(this);
        (parent = p)?.children.Add(this);
        foreach (var t in new[] { old, p }) t?.gameObject.SendMessage("OnTransformChildrenChanged");
    }
}

public class Collider : Component { }

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => gameObject.Run(routine);
}

public class GameObject : Object
{
    internal static List<GameObject> all = new();
    List<Component> components = new();
    List<(IEnumerator routine, float due)> waits = new();
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject() { all.Add(this); transform = AddComponent<Transform>(); }

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        // Awake runs even on an inactive object here, whereas Unity waits until the object becomes
        // active.
        Send(c, "Awake");
        if (activeSelf) Send(c, "OnEnable");
        return c;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        if (value == activeSelf) return;
        activeSelf = value;
        if (value) SendMessage("OnEnable"); else waits.Clear();
    }

    /// <summary>
    /// Messages here reach inactive objects, and missing methods are skipped silently; Unity sends
    /// nothing to inactive objects and by default reports a missing receiver.
    /// </summary>
    public void SendMessage(string method, object value = null) { foreach (var c in components) Send(c, method, value); }

    static void Send(Component c, string method, object value = null)
    {
        var m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        m?.Invoke(c, m.GetParameters().Length > 0 ? new[] { value } : null);
    }

    internal void Run(IEnumerator routine) { if (routine.MoveNext()) waits.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds)); }

    internal void Resume() { foreach (var w in waits.Where(w => w.due <= Time.time).ToArray()) if (waits.Remove(w)) Run(w.routine); }
}
