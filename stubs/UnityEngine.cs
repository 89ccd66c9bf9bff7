// Stand-in for the Unity engine: what the scripts call, the live scene and its frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt(new[] { a.x - b.x, a.y - b.y, a.z - b.z }.Sum(d => d * d));
}

public struct Quaternion
{
    /// <summary>
    /// Gives all-zero components in this stub, unlike Unity, whose identity is (0, 0, 0, 1).
    /// </summary>
    public static Quaternion identity => new();
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public static class Input
{
    public static Vector3 mouse;
    public static bool click;
    public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouse.x : mouse.y;
    /// <summary>
    /// The button argument is ignored here, unlike Unity, which reports each button separately.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => click;
}

public class Object
{
    /// <summary>
    /// Unlike Unity, this stub shallow-copies components with MemberwiseClone, places the copy by
    /// localPosition and uses rotation only when passing it on to child copies.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.components.Select(component => (Component)component.MemberwiseClone()).ToArray())
        {
            tag = original.tag,
            transform = { localPosition = position }
        };
        foreach (var child in original.transform.children)
            Instantiate(child.gameObject, child.localPosition, rotation).transform.parent = copy.transform;
        return copy;
    }

    /// <summary>
    /// Removes the object at once, after sending OnDestroy, unlike Unity, which destroys objects at
    /// the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj)
    {
        Engine.Send(new[] { obj }, "OnDestroy");
        Engine.live.Remove(obj);
        obj.transform.children.ForEach(child => Destroy(child.gameObject));
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component;

public class Transform : Component
{
    /// <summary>
    /// Setting a new parent leaves the old parent's children list unchanged, unlike Unity.
    /// </summary>
    public Transform parent { get; set => (field = value).children.Add(this); }
    public List<Transform> children = new();
    public Vector3 localPosition;
    public Vector3 position => (parent?.position ?? new()) + localPosition;
    public Vector3 eulerAngles { get; set => field = new(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
    public Quaternion rotation => new();
    public Vector3 forward => new(Sin(eulerAngles.y) * Cos(eulerAngles.x), -Sin(eulerAngles.x), Cos(eulerAngles.y) * Cos(eulerAngles.x));
    public Transform GetChild(int index) => children[index];
    static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
    static float Sin(float degrees) => MathF.Sin(degrees * MathF.PI / 180);
    static float Cos(float degrees) => Sin(degrees + 90);
}

public class GameObject
{
    public string tag;
    public Transform transform;
    public List<Component> components = new();
    public bool activeSelf = true;

    public GameObject(params Component[] components)
    {
        transform = new Transform { gameObject = this };
        this.components.AddRange(components);
        this.components.ForEach(component => component.gameObject = this);
        Engine.live.Add(this);
    }

    public SceneManagement.Scene scene => new(Engine.live.Contains(this));
    public void SetActive(bool value) => activeSelf = value;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => Engine.live.Find(o => o.tag == tag);
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force) => velocity += force * 0.02f;
}

public class SphereCollider : Component
{
    public float radius;
}

public record Collision(GameObject gameObject);

public static class Engine
{
    public static List<GameObject> live = new();
    static HashSet<GameObject> started = new();

    public static void Frame()
    {
        Send(live.Where(started.Add), "Start");
        Send(live, "FixedUpdate");
        foreach (var body in All<Rigidbody>(live))
        {
            body.AddForce(new Vector3(0, -9.81f, 0));
            body.transform.localPosition += body.velocity * 0.02f;
            foreach (var hit in All<SphereCollider>(live).Where(c => Vector3.Distance(c.transform.position, body.transform.position) <= c.radius).Take(1))
                Send(new[] { body.gameObject }, "OnCollisionEnter", new Collision(hit.gameObject));
        }
        Send(live, "Update");
        Input.mouse = new();
        Input.click = false;
    }

    static T[] All<T>(IEnumerable<GameObject> objects) => objects.SelectMany(o => o.components.OfType<T>()).ToArray();

    public static void Send(IEnumerable<GameObject> objects, string message, params object[] args)
    {
        foreach (var script in All<MonoBehaviour>(objects))
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, args);
    }
}
