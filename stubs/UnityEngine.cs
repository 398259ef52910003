// A plain stand-in for the Unity engine, which cannot run here: the types and members that src/
// calls, and the few that the frame loop in example/Program.cs needs to drive them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2(float x, float y)
    {
        public float x = x, y = y;
        public Vector2 normalized { get { float m = MathF.Sqrt(x * x + y * y); return m == 0 ? this : new(x / m, y / m); } }
        public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    }

    public struct Vector3(float x, float y, float z) { public float x = x, y = y, z = z; }

    public struct Bounds { public Vector3 size; }

    public static class Mathf { public static float Abs(float f) => Math.Abs(f); }

    public static class Time { public static float time; }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        /// <summary>
        /// An axis name that was never set gives 0 in this stub, unlike Unity, which throws for an
        /// axis not set up in the input settings.
        /// </summary>
        public static float GetAxisRaw(string name) => axes.GetValueOrDefault(name);
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localPosition { get => position; set => position = value; }
    }

    public class GameObject
    {
        public static List<GameObject> live = new();
        public string name;
        public Transform transform = new();
        public List<Component> components = new();
        public GameObject(string name) { this.name = name; live.Add(this); }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static List<(float at, IEnumerator routine)> waiting = new();
        public void StartCoroutine(IEnumerator routine) => Run(routine);
        static void Run(IEnumerator routine)
        {
            // Any yielded value other than a WaitForSeconds fails the cast here, unlike Unity,
            // where yielding null waits one frame.
            if (routine.MoveNext()) waiting.Add((Time.time + ((WaitForSeconds)routine.Current).seconds, routine));
        }
        public static void Resume()
        {
            foreach (var w in waiting.FindAll(w => w.at <= Time.time)) { waiting.Remove(w); Run(w.routine); }
        }
    }

    public class WaitForSeconds(float seconds) { public float seconds = seconds; }

    public class Rigidbody2D : Component { public Vector2 velocity; }

    public class Collider2D : Component { public Bounds bounds; }

    public class Collision2D { public GameObject gameObject; public Collider2D collider; }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("play " + gameObject.name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown;
        public string text { set { if (value != shown) Console.WriteLine(gameObject.name + " " + value); shown = value; } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string asked;
        public static void LoadScene(string name) => asked = name;
    }
}
