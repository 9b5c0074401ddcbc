// Stand-in for the Unity engine (not the real one): the components, assets and services
// that the scripts call, with state that a run or a test can read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component { }

    public class CharacterController : Collider
    {
        // Moves on the ground plane; y is left to gravity, which the ground at y = 0 stops.
        public void SimpleMove(Vector3 speed) { transform.position = transform.position + new Vector3(speed.x, 0, speed.z) * Time.deltaTime; }
    }

    public class Animator : Component
    {
        public List<string> played = new List<string>();

        public void Play(string stateName) { played.Add(stateName); }
    }

    public class AudioSource : Component
    {
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }

    public class AudioClip : Object { }

    public class Texture2D : Object { }

    public class ScriptableObject : Object { }

    // Looks straight down: a screen point (x, y) becomes a ray from the camera's position moved by (x, 0, y).
    public class Camera : Component
    {
        public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }

        public Ray ScreenPointToRay(Vector3 pos) { return new Ray(transform.position + new Vector3(pos.x, 0, pos.y), new Vector3(0, -1, 0)); }
    }

    // Axes and the mouse are set by the host; a button press lasts one frame.
    public static class Input
    {
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static int mouseButtonDown = -1;
        public static Vector3 mousePosition;

        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

        public static bool GetMouseButtonDown(int button) { return button == mouseButtonDown; }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static void DeleteAll() { prefs.Clear(); }
    }

    public static class Application
    {
        static List<string> levels = new List<string>();
        public static string loadedLevelName = "";
        public static int loadedLevel;
        public static int targetFrameRate = -1;

        // Clears the scene at once; levels are numbered in the order they are first loaded.
        public static void LoadLevel(string name)
        {
            foreach (var go in Engine.scene.ToArray()) Object.Destroy(go);
            Engine.invokes.Clear();
            if (!levels.Contains(name)) levels.Add(name);
            loadedLevel = levels.IndexOf(name);
            loadedLevelName = name;
        }

        public static void LoadLevel(int index) { LoadLevel(levels[index]); }

        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

        public static void Quit() { Console.WriteLine("Application.Quit"); }
    }

    public static class Time
    {
        public static float timeScale = 1, deltaTime, time;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.Analytics { }

namespace DG.Tweening { }
