// Stand-in for the Unity engine: the members that the scripts call, and PlayerLoop, which runs them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    // At the end of the frame in which t seconds have passed.
    public static void Destroy(Object obj, float t = 0) => (obj as GameObject).destroyAt = Time.time + t;
}

public static class PlayerLoop
{
    public static readonly List<GameObject> objects = new List<GameObject>();

    public static void Send(string message) => objects.ToList().ForEach(o => o.SendMessage(message));

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        Send("Update");
        objects.RemoveAll(o => o.destroyAt <= Time.time);
    }
}

public class GameObject : Object
{
    readonly List<Component> components = new List<Component>();
    internal float destroyAt = float.MaxValue;
    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        PlayerLoop.objects.Add(this);
    }

    /// <summary>
    /// Sets only the flag, unlike Unity, which also runs OnEnable (and Awake the first time an
    /// object is activated).
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// An undefined tag gives null here, whereas Unity throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => PlayerLoop.objects.Find(o => o.activeSelf && o.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    // To each script, private methods too; not to inactive objects.
    public void SendMessage(string methodName, object value = null)
    {
        if (!activeSelf)
        {
            return;
        }
        foreach (var c in components.ToList())
        {
            var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing receiver is skipped silently, unlike Unity's default, which logs an error.
            m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length > 0 ? new[] { value } : null, null);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class Camera : Component { }

public class Transform : Component
{
    readonly List<Transform> children = new List<Transform>();
    public Transform lookingAt;

    public void SetParent(Transform parent) => parent.children.Add(this);
    public Transform GetChild(int index) => children[index];
    /// <summary>
    /// Only records the target; nothing rotates, unlike Unity.
    /// </summary>
    public void LookAt(Transform target) => lookingAt = target;
}

public class Collision
{
    public Collider collider;
    public GameObject gameObject => collider.gameObject;
}

public class Animator : Component
{
    public string trigger;
    public void SetTrigger(string name) => trigger = name;
}

public static class Time
{
    public static float deltaTime, time;
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
    public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => ints[key] = value;
}
