// Stand-in for the Unity engine (Unity 4 API), which cannot be had here: only what the scripts,
// the host (exemplo/) and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Vector3 {
    public float x, y, z;
    public static readonly Vector3 zero;

    public Vector3(float x, float y, float z) {
        this.x = x; this.y = y; this.z = z;
    }

    public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

    public static float Distance(Vector3 a, Vector3 b) => (a + b * -1).magnitude;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

// A rotation held as its Euler angles in degrees, each kept in [0, 360).
public struct Quaternion {
    Vector3 angles;

    public Vector3 eulerAngles {
        get => angles;
        set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
    }

    static float Wrap(float angle) => (angle % 360 + 360) % 360;

    // Rotates v around z, then x, then y.
    public static Vector3 operator *(Quaternion rotation, Vector3 v) {
        double x = v.x, y = v.y, z = v.z;
        Turn(ref x, ref y, rotation.angles.z);
        Turn(ref y, ref z, rotation.angles.x);
        Turn(ref z, ref x, rotation.angles.y);
        return new Vector3((float)x, (float)y, (float)z);
    }

    static void Turn(ref double a, ref double b, double degrees) {
        double c = Math.Cos(degrees * Math.PI / 180), s = Math.Sin(degrees * Math.PI / 180), a0 = a;
        a = a0 * c - b * s;
        b = a0 * s + b * c;
    }
}

public struct Rect {
    public float x, y, width, height;
}

public class Transform {
    public Vector3 position;
    public Quaternion rotation;

    public Vector3 eulerAngles {
        get => rotation.eulerAngles;
        set => rotation.eulerAngles = value;
    }

    public void Translate(Vector3 translation) {
        position = position + rotation * translation;
    }
}

public class GameObject {
    // The objects of the loaded scene.
    public static readonly List<GameObject> scene = new List<GameObject>();

    public string name;
    public bool active = true;
    public readonly Transform transform = new Transform();
    readonly List<Component> components = new List<Component>();

    public GameObject(string name) {
        this.name = name;
        scene.Add(this);
    }

    public void SetActive(bool value) {
        active = value;
    }

    public static GameObject Find(string name) => scene.Find(o => o.active && o.name == name);

    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public GUITexture guiTexture => GetComponent<GUITexture>();

    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

    public T[] GetComponents<T>() => components.OfType<T>().ToArray();
}

public class Component {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
    public Light light => gameObject.GetComponent<Light>();
}

public class Behaviour : Component {
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
}

public class Light : Behaviour {
}

// Drawn over pixelInset, in screen pixels.
public class GUITexture : Behaviour {
    public Rect pixelInset;

    public bool HitTest(Vector3 screenPosition) => screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width
        && screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
}

public class Collider : Component {
}

// Mass 1; the host moves the object by its velocity.
public class Rigidbody : Component {
    public Vector3 velocity;

    public void AddRelativeForce(Vector3 force) {
        velocity = velocity + transform.rotation * force * Time.deltaTime;
    }
}

public enum KeyCode { W, A, S, D, Q, E, UpArrow, DownArrow, LeftArrow, RightArrow, LeftShift, Return }

public static class Input {
    static KeyCode[] keys = {}, lastKeys = keys;
    static bool mouseUp;
    static float mouseX, mouseY;
    public static Vector3 mousePosition;

    // The host sets each frame's input: a left-button release, the mouse axes and the keys held.
    public static void SetFrame(bool mouseButtonUp = false, float mouseXAxis = 0, float mouseYAxis = 0, params KeyCode[] held) {
        lastKeys = keys;
        keys = held;
        mouseUp = mouseButtonUp;
        mouseX = mouseXAxis;
        mouseY = mouseYAxis;
        // The axes are the pointer's move in pixels times 0.1.
        mousePosition = mousePosition + new Vector3(mouseXAxis, mouseYAxis, 0) * 10;
    }

    public static bool GetKey(KeyCode key) => keys.Contains(key);

    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !lastKeys.Contains(key);

    /// <summary>
    /// Unknown axis names give 0 here, unlike Unity, which throws for an axis that is not set up.
    /// </summary>
    public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0;

    public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
}

public static class Time {
    /// <summary>
    /// Fixed and settable here; in Unity it is read-only and measures the last frame.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Application {
    // The level asked for last; the host loads it at the end of the frame.
    public static string loadedLevelName;

    public static void LoadLevel(string name) {
        // Unity keeps loadedLevelName until the load finishes; here it changes at once.
        loadedLevelName = name;
    }
}
