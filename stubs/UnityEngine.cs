// A plain stand-in for the Unity engine: only the members that src/ and example/ call.
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;

    internal void Call(string methodName, object[] values) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, values);
}

public class Camera : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Repeats run only when Time.Advance is called, unlike Unity, which fires them from its frame
    /// loop.
    /// </summary>
    public void InvokeRepeating(string methodName, float time, float repeatRate) => Time.repeats.Enqueue((this, methodName, repeatRate), Time.time + time);

    /// <summary>
    /// Empty in this stub, whereas Unity keeps the target's object alive across level loads.
    /// </summary>
    public static void DontDestroyOnLoad(Component target)
    {
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;

    public Transform Find(string name) => GameObject.scene.Find(o => o.transform.parent == this && o.name == name)?.transform;
}

public class GameObject
{
    internal static List<GameObject> scene = new();
    List<Component> components = new();
    public string name;
    public Transform transform;
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public static GameObject Find(string name) => scene.FindLast(o => o.activeSelf && o.name == name);

    public void SetActive(bool value) => activeSelf = value;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, params object[] values) => components.ForEach(c => c.Call(methodName, values));
}

public static class Application
{
    public static int loadedLevel;

    public static void LoadLevel(int index) => loadedLevel = index;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Kept only in memory, unlike Unity, which saves PlayerPrefs between runs.
    /// </summary>
    static Dictionary<string, int> ints = new();

    public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);

    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Time
{
    internal static PriorityQueue<(Component target, string methodName, float rate), float> repeats = new();
    public static float time;

    public static void Advance(float seconds)
    {
        float end = time + seconds;
        while (repeats.TryPeek(out var due, out float next) && next <= end)
        {
            time = next;
            repeats.DequeueEnqueue(due, next + due.rate);
            due.target.Call(due.methodName, null);
        }
        time = end;
    }
}
