/*
 * Stand-in for the Unity engine, which these machines lack: only the members that src/ and the
 * example call. Time.Step(deltaTime) runs one frame of the engine's loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        // Each running coroutine with the game time at which it resumes.
        static readonly List<(IEnumerator routine, float resumeAt)> running = new();

        public void StartCoroutine(IEnumerator routine) => Advance(routine);
        public void StopCoroutine(IEnumerator routine) => running.RemoveAll(entry => entry.routine == routine);

        // Runs to the next yield: null resumes next frame, WaitForSeconds once that much game time has passed.
        static void Advance(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                running.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
            }
        }

        internal static void ResumeDue()
        {
            var due = running.FindAll(entry => entry.resumeAt <= Time.time);
            running.RemoveAll(due.Contains);
            due.ForEach(entry => Advance(entry.routine));
        }
    }

    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        // As the engine does, a new component is woken by its Awake when it has one.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
    }

    public class Transform : Component
    {
        public Quaternion rotation = Quaternion.identity;
        readonly List<Transform> children = new();

        public void SetParent(Transform parent) => parent.children.Add(this);
        public Transform GetChild(int index) => children[index];
    }

    public struct Vector3 { }

    // Holds a rotation as its Euler angles, so that rotations built alike compare equal.
    public record struct Quaternion(float x, float y, float z)
    {
        public static Quaternion identity => default;
        public static Quaternion Euler(float x, float y, float z) => new(x, y, z);
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
    }

    public class AudioClip
    {
        public string name;
    }

    // No sound device: a source prints what it plays and stops.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"{gameObject.name} plays {clip.name}");
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine($"{gameObject.name} stops");
        }

        public void PlayOneShot(AudioClip clip) => Console.WriteLine($"{gameObject.name} plays one-shot {clip.name}");
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        internal static float time;

        // One frame of the engine's loop: game time moves on by deltaTime, then due coroutines resume.
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            MonoBehaviour.ResumeDue();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Console.WriteLine("Application quits");
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    // Scenes are not written: loading one records and prints its name.
    public static class SceneManager
    {
        static Scene active;

        public static void LoadScene(string sceneName)
        {
            active = new Scene(sceneName);
            Console.WriteLine("Scene loaded: " + sceneName);
        }

        public static Scene GetActiveScene() => active;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component { }
    public class TextMeshProUGUI : TMP_Text { }
}
