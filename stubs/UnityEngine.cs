// A plain stand-in for the Unity engine: only what the scripts and example/Program.cs call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Engine types reduced to plain fields and lists for the scripts and example/Program.cs.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 one => new(1, 1, 1);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float scale) => new(a.x * scale, a.y * scale, a.z * scale);
}

public static class Vector2
{
    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        var step = new Vector3(target.x - current.x, target.y - current.y, 0);
        return step.magnitude <= maxDistanceDelta ? target : current + step * (maxDistanceDelta / step.magnitude);
    }
}

public class Transform
{
    public Vector3 position;
    public Vector3 localScale;
}

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = new();

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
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
    public static List<IEnumerator> coroutines = new();

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            coroutines.Add(routine);
        }
    }
}

public class WaitForSeconds(float seconds)
{
    public float seconds = seconds;
}

public class Collider2D : Component
{
}

public class Animator
{
}

public class ScriptableObject
{
}

public class Texture2D
{
}

public enum KeyCode
{
    E,
    Q
}

public static class Input
{
    public static Vector3 mousePosition;
    public static int? mouseButton;
    public static KeyCode? key;

    public static bool GetMouseButtonDown(int button) => mouseButton == button;
    public static bool GetKeyDown(KeyCode pressed) => key == pressed;
}

public class Camera
{
    public static Camera main = new();

    /// <summary>
    /// Only scales by 0.01, unlike Unity, which uses the camera's projection.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 screen) => screen * 0.01f;
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 seconds, unlike Unity, where it varies per frame.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public static class Random
{
    static System.Random generator = new();

    public static int Range(int min, int max) => generator.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    static Dictionary<string, string> strings = new();

    public static string GetString(string key) => strings.GetValueOrDefault(key, "");
    public static void SetString(string key, string value) => strings[key] = value;
}
