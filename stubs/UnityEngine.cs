// Plain stand-in for the Unity engine.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal void Call(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
    public Transform parent;
    public float angle;
    List<Transform> children = new();
    public Transform root => parent?.root ?? this;
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform p) => (parent = p).children.Add(this);
    /// <summary>
    /// Only x is used and it is added to one float, while Unity rotates the whole orientation.
    /// </summary>
    public void Rotate(float xAngle, float yAngle, float zAngle) => angle += xAngle;
}

public class Collider : Component
{
}

public class GameObject
{
    public string tag = "";
    List<Component> components = new();
    public Transform transform => (Transform)components[0];

    public GameObject() => AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
    public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
    public void SendMessage(string methodName, object value) => components.ForEach(c => c.Call(methodName, value));
}

public class MonoBehaviour : Component
{
    static List<MonoBehaviour> behaviours = new();
    static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new();
    static int started;
    static double clock;

    public MonoBehaviour() => behaviours.Add(this);

    public void StartCoroutine(IEnumerator routine)
    {
        // Only WaitForSeconds yields work here and others fail the cast, unlike Unity, which also
        // accepts null and other yields.
        if (routine.MoveNext()) routines.Add((this, routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
    }

    // One frame; a double clock keeps 0.1 s steps exact.
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        while (started < behaviours.Count) behaviours[started++].Call("Start");
        // Due coroutines resume before Update here, while Unity resumes WaitForSeconds after
        // Update.
        routines.FindAll(r => r.due <= Time.time).ForEach(r =>
        {
            routines.Remove(r);
            r.owner.StartCoroutine(r.routine);
        });
        behaviours.ForEach(b => b.Call("Update"));
        Time.time = (float)(clock += deltaTime);
    }
}

public record WaitForSeconds(float seconds);

public static class Time
{
    public static float time, deltaTime;
}
