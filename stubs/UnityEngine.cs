// Stand-in for the Unity engine, and Engine (not Unity's), which runs its frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#pragma warning disable CS0660, CS0661
namespace UnityEngine;

public class Object
{
    internal bool dead;

    static bool Gone(Object o) => o is null || o.dead;

    public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);
    public static implicit operator bool(Object o) => !Gone(o);

    /// <summary>
    /// The rotation argument is ignored, components after the first are shallow MemberwiseClone
    /// copies, and children are not copied; Unity applies the rotation and clones the whole
    /// hierarchy.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject();
        copy.transform.position = position;
        original.components.Skip(1).ToList().ForEach(c => copy.Add((Component)c.MemberwiseClone()));
        return copy;
    }

    public static void Destroy(Object obj, float t = 0f) => Engine.doomed.Add((obj, Time.time + t));

    public static T FindObjectOfType<T>() => Engine.objects.SelectMany(g => g.components).OfType<T>().FirstOrDefault();

    internal virtual void Kill() => dead = true;
}

public class GameObject : Object
{
    public Transform transform;
    internal List<Component> components = new();

    public GameObject()
    {
        Engine.objects.Add(this);
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        Engine.Call(c, "Awake");
        return c;
    }

    internal override void Kill()
    {
        Engine.objects.FindAll(g => ReferenceEquals(g.transform.parent, transform)).ForEach(g => g.Kill());
        Engine.objects.Remove(this);
        components.ForEach(c => c.Kill());
        base.Kill();
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();

    internal override void Kill()
    {
        Engine.Call(this, "OnDestroy");
        base.Kill();
    }
}

public class MonoBehaviour : Component;

public class Camera : Component
{
    /// <summary>
    /// Returns any Camera at all, with no tag check, whereas Unity returns the first enabled camera
    /// tagged MainCamera.
    /// </summary>
    public static Camera main => FindObjectOfType<Camera>();
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;

    public void SetParent(Transform p) => parent = p;
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 forward = new(0f, 0f, 1f);
    public static Vector3 right = new(1f, 0f, 0f);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

    public static float Distance(Vector3 a, Vector3 b) => System.Numerics.Vector3.Distance(new(a.x, a.y, a.z), new(b.x, b.y, b.z));

    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion;

public static class Random
{
    static System.Random rng = new();

    public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    public static int Range(int min, int max) => rng.Next(min, max);
}

public static class Time
{
    public static float time;
}

public static class Engine
{
    internal static List<GameObject> objects = new();
    internal static List<(Object obj, float due)> doomed = new();
    static HashSet<Component> started = new();

    public static void Frame(float deltaTime)
    {
        Time.time += deltaTime;
        List<Component> live = objects.SelectMany(g => g.components).ToList();
        live.FindAll(started.Add).ForEach(c => Call(c, "Start"));
        live.ForEach(c => Call(c, "FixedUpdate"));
        live.ForEach(c => Call(c, "Update"));
        foreach ((Object obj, float due) d in doomed.FindAll(d => d.due <= Time.time))
        {
            doomed.Remove(d);
            d.obj.Kill();
        }
    }

    public static void Clear()
    {
        objects.Clear();
        doomed.Clear();
        Time.time = 0f;
    }

    internal static void Call(Component c, string method)
    {
        if (!c.dead)
        {
            // Only non-public instance methods are found here, so a public Awake, Start or Update
            // is never called, whereas Unity calls them whatever their access.
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }
}
