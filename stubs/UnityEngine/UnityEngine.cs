// A plain stand-in for the Unity engine, written for this project, not Unity's code.
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public float sqrMagnitude => x * x + y * y;
    public Vector2 normalized => sqrMagnitude == 0 ? this : this * (1 / MathF.Sqrt(sqrMagnitude));
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = Math.Clamp(t, 0, 1);
        return new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct LayerMask { }
public class SerializeField : Attribute { }
public enum KeyCode { W, A, S, D, E }

public class GameObject
{
    internal static List<GameObject> scene = new();
    List<Component> components = new();
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }
    public GameObject(string name)
    {
        transform = AddComponent<Transform>();
        scene.Add(this);
    }
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    internal List<MonoBehaviour> behaviours => components.OfType<MonoBehaviour>().ToList();
    public void SendMessage(string methodName, object value = null) => behaviours.ForEach(b => b.Call(methodName, value));
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Searches only this object's own components; Unity's also searches children.
    /// </summary>
    public T GetComponentInChildren<T>() => GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component
{
    internal bool started;
    public static void print(object message) => Debug.Log(message);
    internal void Call(string methodName, object value = null)
    {
        var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(this, method.GetParameters().Length == 0 ? null : [value]);
    }
}

public class Transform : Component { public Vector3 position; }
public class Collider2D : Component { }
public class SpriteRenderer : Component { public bool flipX; }

public class Rigidbody2D : Component
{
    public Vector2 position => new(transform.position.x, transform.position.y);
    /// <summary>
    /// Moves the transform at once; in Unity, MovePosition takes effect at the next physics step.
    /// </summary>
    public void MovePosition(Vector2 position) => transform.position = new(position.x, position.y, transform.position.z);
}

public class Animator : Component
{
    Dictionary<string, object> parameters = new();
    public void SetFloat(string name, float value) => parameters[name] = value;
    public void SetInteger(string name, int value) => parameters[name] = value;
    public void SetTrigger(string name) => parameters[name] = true;
    public object this[string name] => parameters.GetValueOrDefault(name);
}

/// <summary>
/// Both are fixed at 0.02; in Unity, deltaTime varies from frame to frame.
/// </summary>
public static class Time { public const float deltaTime = 0.02f, fixedDeltaTime = 0.02f; }

public static class Input
{
    static HashSet<KeyCode> held = new(), before = new();
    public static void Press(KeyCode key) => held.Add(key);
    public static void Release(KeyCode key) => held.Remove(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
    public static bool GetKeyUp(KeyCode key) => before.Contains(key) && !held.Contains(key);
    static int Held(KeyCode key) => held.Contains(key) ? 1 : 0;
    public static float GetAxisRaw(string axisName) =>
        axisName == "Horizontal" ? Held(KeyCode.D) - Held(KeyCode.A) : Held(KeyCode.W) - Held(KeyCode.S);
    internal static void EndFrame() => before = new(held);
}

public static class PlayerLoop
{
    public static void Step()
    {
        var behaviours = GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.behaviours).ToList();
        foreach (var b in behaviours.Where(b => !b.started))
        {
            b.started = true;
            b.Call("Start");
        }
        foreach (var method in new[] { "FixedUpdate", "Update", "LateUpdate" })
            behaviours.ForEach(b => b.Call(method));
        Input.EndFrame();
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static bool isPlaying { get; private set; } = true;
    /// <summary>
    /// Unity's Quit does not change isPlaying; this stub sets it to false.
    /// </summary>
    public static void Quit() => isPlaying = false;
}
