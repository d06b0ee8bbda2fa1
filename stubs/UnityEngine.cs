// A plain stand-in for the Unity engine: no physics, rendering, sound or scene files.
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z)
    {
        (this.x, this.y, this.z) = (x, y, z);
    }
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public enum Space { World }
public enum ForceMode { Impulse }

public class GameObject
{
    static readonly List<GameObject> objects = new();
    readonly List<Component> components = new();
    public string tag;
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject()
    {
        objects.Add(this);
        transform = AddComponent<Transform>();
    }

    /// <summary>
    /// An undefined tag gives null here, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => objects.Find(o => o.activeSelf && o.tag == tag);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// Only non-public methods are called and a missing receiver is ignored, unlike Unity, which
    /// calls public ones too and by default logs an error.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in activeSelf ? components : new List<Component>())
        {
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)
                ?.Invoke(c, value == null ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Collider : Component
{
}

public class Collision
{
    public GameObject gameObject;
}

public class Transform : Component
{
    public Vector3 position, eulerAngles;

    // Exact for turns about one world axis.
    public void Rotate(Vector3 eulers, Space relativeTo) => eulerAngles += eulers;
}

public class Rigidbody : Component
{
    public float mass = 1;
    public Vector3 velocity;
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force * (1 / mass);
}

public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static readonly HashSet<string> buttonsDown = new();
    public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Time
{
    /// <summary>
    /// A plain field set by hand, unlike Unity's read-only per-frame property.
    /// </summary>
    public static float deltaTime = 0.02f;
}
