// Stand-in for the Unity engine.
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z) {
    public static Vector3 zero;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator /(Vector3 v, float f) => new(v.x / f, v.y / f, v.z / f);
    public static float Distance(Vector3 a, Vector3 b) => System.Numerics.Vector3.Distance(new(a.x, a.y, a.z), new(b.x, b.y, b.z));
}

public class GameObject {
    public List<Component> components = new();
    public Transform transform;

    public GameObject() => transform = AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Only non-public methods are found here; Unity's SendMessage also calls public ones.
    /// </summary>
    public void SendMessage(string methodName) {
        foreach (Component c in components) {
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }
}

public class Component {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static GameObject Instantiate(GameObject original, Transform parent) {
        GameObject obj = new();
        foreach (Component c in original.components.Skip(1)) {
            Component copy = (Component)c.MemberwiseClone();
            copy.gameObject = obj;
            obj.components.Add(copy);
        }
        obj.transform.parent = parent;
        parent.children.Add(obj.transform);
        obj.SendMessage("Awake");
        return obj;
    }
}

public class Transform : Component {
    public Transform parent;
    public List<Transform> children = new();
    public Vector3 localPosition;
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component {
    public Vector3 velocity;
    public Vector3 angularVelocity;

    /// <summary>
    /// Applies the force at once with a fixed 0.02 step and moves the position too, unlike Unity,
    /// which applies forces during its physics step.
    /// </summary>
    public void AddForce(Vector3 force) {
        velocity += force * 0.02f;
        transform.localPosition += velocity * 0.02f;
    }
}

public static class Debug {
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Input {
    public static Dictionary<string, float> axes = new();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}
