// A stand-in for the Unity engine, written from this project's callers: animators, sound, sprites
// and renderers keep what the scripts set; nothing is drawn and no sound is played (no device).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A blank sprite asset.</summary>
    public class Sprite : Object
    {
    }

    /// <summary>A blank sound asset.</summary>
    public class AudioClip : Object
    {
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> integers = new Dictionary<string, int>();
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.GetValueOrDefault(name);
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);

        internal override Component Copy()
        {
            var c = (Animator)base.Copy();
            c.integers = new Dictionary<string, int>(integers);
            c.bools = new Dictionary<string, bool>(bools);
            return c;
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool mute;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only sets the flag, and nothing is heard; isPlaying then stays true until Stop, whereas
        /// in Unity it also turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        /// <summary>Plays nothing: there is no sound device.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override Component Copy()
        {
            var c = (Renderer)base.Copy();
            c.material = new Material { color = material.color };
            return c;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at the step given to Host.Start rather than measured, so every frame advances the
        /// same time, unlike Unity, where it is the real time since the last frame.
        /// </summary>
        public static float deltaTime { get; internal set; } = 0.02f;
        internal static float now;
    }

    public static class Debug
    {
        /// <summary>Writes a line to standard error, the stand-in's console.</summary>
        public static void Log(object message) => Console.Error.WriteLine(message);

        /// <summary>Draws nothing: there is no renderer.</summary>
        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    /// <summary>A key/value store that lives as long as the process.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Nothing is written to disk, unlike Unity, whose PlayerPrefs carry over to the next run
        /// of the game.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }
}
