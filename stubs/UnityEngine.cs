// A plain stand-in for the Unity engine, which is not on these machines: only the members that
// src/ calls, and the few that a host (example/ or the tests) sets, doing the engine's work in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();

        /// <summary>
        /// Unlike Unity, which calls Awake on an active object as the component is added, this stub
        /// calls nothing, so hosts call Awake themselves.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);

        // There are no parents, so the local rotation is the rotation.
        public Quaternion localRotation { get => rotation; set => rotation = value; }

        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public Vector3 right => rotation * new Vector3(1, 0, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 up = new Vector3(0, 1, 0);
        public static readonly Vector3 left = new Vector3(-1, 0, 0);

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            double half = angle * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        // Rotates v by q, as q (v, 0) q*.
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public static class Input
    {
        // The host sets the axes, and starts each frame with the keys held in it.
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        static HashSet<string> held = new HashSet<string>();
        static HashSet<string> heldBefore = new HashSet<string>();

        public static void NextFrame(params string[] keys)
        {
            heldBefore = held;
            held = new HashSet<string>(keys);
        }

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyUp(string name) => heldBefore.Contains(name) && !held.Contains(name);
        /// <summary>
        /// An axis the host has not set gives 0 here, where Unity throws for an axis not set up in
        /// its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    }

    public static class Time
    {
        public static float timeScale = 1;
        // The frame's length in seconds, set by the host.
        public static float unscaledDeltaTime = 0.02f;
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> table = new Dictionary<string, object>();

        public static bool HasKey(string key) => table.ContainsKey(key);
        public static int GetInt(string key) => table.GetValueOrDefault(key) is int value ? value : 0;
        public static string GetString(string key) => table.GetValueOrDefault(key) as string ?? "";
        public static void SetInt(string key, int value) => table[key] = value;
        public static void SetString(string key, string value) => table[key] = value;
        public static void DeleteAll() => table.Clear();
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
    }

    public static class GUI
    {
        // The host's mouse click of this frame, if any; the captions drawn this frame are the screen.
        public static (float x, float y)? click;
        public static List<string> drawn = new List<string>();

        public static bool Button(Rect position, string text)
        {
            drawn.Add(text);
            return click is (float x, float y) && x >= position.x && x < position.x + position.width
                && y >= position.y && y < position.y + position.height;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed size here; Unity reports the size of the game's window.
        /// </summary>
        public static int width = 800, height = 600;
    }

    public static class Application
    {
        // The level last asked for, -1 until one is; the host reads it.
        public static int requestedLevel = -1;

        /// <summary>
        /// Only records the index; Unity loads the scene.
        /// </summary>
        public static void LoadLevel(int index) => requestedLevel = index;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Texture2D
    {
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
