// A stand-in for the parts of Unity that src/ and the start use; not Unity.
using System.Reflection;
using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine;

// src turns in the world's axes only.
public enum Space { World }

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    // As in Unity, a zero vector stays zero, not NaN.
    public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : default;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class Object
{
    public string name;

    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
}

public class GameObject : Object
{
    // The loaded scene's objects; Destroy takes one out.
    public static readonly List<GameObject> scene = new();
    readonly List<Component> components = new();
    public string tag = "Untagged";
    public readonly Transform transform;
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Reaches private methods too; an inactive or destroyed object gets none.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var script in activeSelf && scene.Contains(this) ? components.OfType<MonoBehaviour>() : [])
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length > 0 ? [value] : null, null);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class AudioClip : Object { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;

    // Degrees, about z, then x, then y.
    public void Rotate(Vector3 eulers, Space relativeTo)
    {
        var e = eulers * (MathF.PI / 180);
        rotation = Quaternion.CreateFromYawPitchRoll(e.y, e.x, e.z) * rotation;
    }
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    // The default force mode, on a mass of 1: the force acts over one fixed step of 0.02 s.
    public void AddForce(Vector3 force) => velocity += force * 0.02f;
}

public class Animator : Component
{
    public readonly Dictionary<string, object> parameters = new();

    public void SetFloat(string name, float value) => parameters[name] = value;
    public void SetInteger(string name, int value) => parameters[name] = value;
    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetTrigger(string name) => parameters[name] = true;
}

public class AudioSource : Component
{
    // No sound device here: the clip is printed.
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("played " + clip.name);
}
