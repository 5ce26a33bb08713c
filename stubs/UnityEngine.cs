// Stand-in for the Unity engine: the state that src/ uses. "Host" marks what the engine's player calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public enum KeyCode { E }
public enum CursorLockMode { None, Locked }
public enum RigidbodyConstraints { None, FreezeRotation }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public struct Quaternion
{
    public float x, y, z, w;
    public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public class GameObject
{
    internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    private readonly List<Component> components = new();
    /// <summary>
    /// A new object's tag is null here, where Unity gives "Untagged".
    /// </summary>
    public string tag;
    public readonly Transform transform = new();
    public bool activeSelf = true;
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // Host: sends Start, Update and the trigger messages.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToList())
        {
            component.GetType().GetMethod(methodName, Members)?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class Collider : Component { }

public class Rigidbody : Component
{
    public RigidbodyConstraints constraints;
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    public void Invoke(string methodName, float time)
    {
        MethodInfo method = GetType().GetMethod(methodName, GameObject.Members);
        if (method != null)
        {
            Time.pending.Add((Time.time + time, () => method.Invoke(this, null)));
        }
    }
}

public class AudioSource : Behaviour
{
    public bool isPlaying;
    /// <summary>
    /// isPlaying stays true until Stop; in Unity it turns false when the clip ends.
    /// </summary>
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class Animator : Behaviour
{
    private readonly Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public static class Time
{
    internal static readonly List<(float due, Action call)> pending = new();
    public static float time;

    // Host: moves game time on, running the Invokes that fall due, earliest first.
    public static void Advance(float seconds)
    {
        float end = time + seconds;
        while (pending.OrderBy(p => p.due).FirstOrDefault() is var next && next.call != null && next.due <= end)
        {
            pending.Remove(next);
            time = next.due;
            next.call();
        }
        time = end;
    }
}

public static class Input
{
    public static readonly HashSet<KeyCode> heldKeys = new(); // host: the keys held now
    public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
}

public static class Cursor
{
    public static bool visible = true;
    public static CursorLockMode lockState;
}

public static class Application
{
    public static event Action quitting;
    /// <summary>
    /// Only raises quitting and the program runs on, unlike Unity's player, which also closes.
    /// </summary>
    public static void Quit() => quitting?.Invoke();
}

// Host: fills inspector fields from the same-named public fields of a scene's holder.
public static class Inspector
{
    public static void Fill(Component target, object scene)
    {
        foreach (FieldInfo part in scene.GetType().GetFields())
        {
            target.GetType().GetField(part.Name, GameObject.Members)?.SetValue(target, part.GetValue(scene));
        }
    }
}
