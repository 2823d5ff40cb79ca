// Stands in for the Unity engine; it is not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { A, D, E, S, W, Escape }

public enum CursorLockMode { None, Locked }

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 up => new Vector3(0, 1, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

    public void Normalize()
    {
        float length = magnitude;
        this = length > 0 ? this * (1 / length) : this;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Color
{
    /// <summary>
    /// Gives the all-zero default colour, unlike Unity, whose red is (1, 0, 0, 1).
    /// </summary>
    public static Color red => new Color();
}

public class GameObject
{
    // the loaded scene's objects
    public static readonly List<GameObject> all = new List<GameObject>();
    readonly List<Component> components = new List<Component>();
    public string tag;
    public Transform transform;
    public bool activeSelf { get; private set; } = true;
    public GameObject gameObject => this;

    public GameObject()
    {
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    /// <summary>
    /// Only the flag changes here: SendMessage, and so Update, still reach an inactive object's
    /// behaviours, whereas Unity sends no Update to an inactive object.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName)
    {
        foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
        {
            // A name no behaviour declares is skipped silently, whereas Unity's SendMessage by
            // default logs an error when it finds no receiver.
            behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)?.Invoke(behaviour, null);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position, eulerAngles, localEulerAngles;
    float yaw => eulerAngles.y * MathF.PI / 180;
    public Vector3 forward => new Vector3(MathF.Sin(yaw), 0, MathF.Cos(yaw));
    public Vector3 right => new Vector3(MathF.Cos(yaw), 0, -MathF.Sin(yaw));
}

public class CharacterController : Component
{
    public Vector3 velocity;

    public void Move(Vector3 motion)
    {
        transform.position += motion;
        velocity = motion * (1 / Time.deltaTime);
    }
}

public class Collider : Component
{
}

public struct RaycastHit
{
    public Collider collider;
}

public static class Physics
{
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = new RaycastHit();
        direction.Normalize();
        foreach (GameObject each in GameObject.all)
        {
            Collider collider = each.GetComponent<Collider>();
            Vector3 toCentre = each.transform.position + origin * -1;
            float along = toCentre.x * direction.x + toCentre.y * direction.y + toCentre.z * direction.z;
            // a ball of radius 0.5; the root is NaN where the ray passes it by
            float distance = along - MathF.Sqrt(0.25f - toCentre.magnitude * toCentre.magnitude + along * along);
            if (collider != null && each.activeSelf && distance >= 0 && distance <= maxDistance)
            {
                maxDistance = distance;
                hitInfo.collider = collider;
            }
        }
        return hitInfo.collider != null;
    }
}

public class Animator : Component
{
    readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class AudioClip
{
}

public class AudioSource : Component
{
    public bool isPlaying;
    public int oneShotCount;
    public void Play() => isPlaying = true;
    /// <summary>
    /// Only counts the call and ignores the clip, unlike Unity, which plays it.
    /// </summary>
    public void PlayOneShot(AudioClip clip) => oneShotCount++;
}

public static class Input
{
    // set by the host each frame
    public static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
    public static bool rightButton;
    public static float mouseX, mouseY;

    public static bool GetKey(KeyCode key) => keys.Contains(key);
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);
    public static bool GetMouseButton(int button) => button == 1 && rightButton;

    public static float GetAxis(string axisName) => axisName == "Horizontal" ? Axis(KeyCode.D, KeyCode.A)
        : axisName == "Vertical" ? Axis(KeyCode.W, KeyCode.S) : axisName == "Mouse X" ? mouseX : mouseY;

    static float Axis(KeyCode positive, KeyCode negative) => (GetKey(positive) ? 1 : 0) - (GetKey(negative) ? 1 : 0);
}

public static class Time
{
    public static float time, deltaTime;
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
}

public static class Random
{
    public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
}

public static class Debug
{
    /// <summary>
    /// Draws nothing, unlike Unity, which shows the ray in the Scene view.
    /// </summary>
    public static void DrawRay(Vector3 start, Vector3 dir, Color color)
    {
    }
}

public static class Cursor
{
    public static CursorLockMode lockState;
    public static bool visible = true;
}

public static class Application
{
    public static bool quitRequested;
    public static void Quit() => quitRequested = true;
}
