// Stand-in for the Unity engine: a plain replacement holding only the members that the scripts and the
// example call, so that the scripts run on the .NET SDK. It is not Unity.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine;

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original) => Instantiate(original, original.transform.position, original.transform.rotation);

    /// <summary>
    /// Makes a new empty object named after the original plus "(Clone)" and copies only its
    /// position and rotation, whereas Unity's Instantiate also copies the original's components and
    /// children.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new GameObject(original.name + "(Clone)") { transform = { position = position, rotation = rotation } };

    // Calls a method by name, private ones too, as Unity does.
    internal void Call(string methodName) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class GameObject : Object
{
    public Transform transform = new Transform();
    public bool activeSelf = true;
    readonly List<Component> components = new List<Component>();

    public GameObject(string name) { this.name = name; }

    public void SetActive(bool value) { activeSelf = value; }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName)
    {
        foreach (Component component in components.ToArray()) component.Call(methodName);
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    int invoking;

    public void Invoke(string methodName, float time)
    {
        Interlocked.Increment(ref invoking);
        // Runs the method on a thread-pool thread after the given real time, whereas Unity calls
        // it on the main thread after scaled time, so Time.timeScale has no effect here.
        Task.Delay((int)(time * 1000)).ContinueWith(_ => { Call(methodName); Interlocked.Decrement(ref invoking); });
    }

    public bool IsInvoking() => invoking > 0;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public record struct Vector3(float x, float y, float z);

public record struct Quaternion(float x, float y, float z, float w);

public class AudioClip : Object { }

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => Debug.Log("AudioSource plays " + clip.name);
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new Dictionary<string, int>();

    public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

    public static void SetInt(string key, int value) { values[key] = value; }

    public static void DeleteKey(string key) { values.Remove(key); }
}

public static class Time
{
    public static float timeScale = 1;
}

public static class Application
{
    public static int loadedLevel;
    public static string loadedLevelName;
    public static string identifier = "com.DefaultCompany.Game";
    public static string companyName = "DefaultCompany";

    public static void LoadLevel(int index) { loadedLevel = index; Debug.Log("Scene " + index + " loaded"); }

    public static void LoadLevel(string sceneName) { loadedLevelName = sceneName; Debug.Log("Scene \"" + sceneName + "\" loaded"); }

    public static void OpenURL(string url) => Debug.Log("Opened " + url);

    public static void Quit() => Debug.Log("Application quit");
}

public class AndroidJavaClass { }

public class AndroidJavaObject { }
