// A stand-in for the Unity engine, written from this project's callers: keys, touches and the
// mouse, as the host sets them for each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { A, D, E, I, O, P, S, U, W, F1, F2, F8, Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector3 position;
    }

    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>();
        internal static HashSet<string> previous = new HashSet<string>();
        internal static Touch[] touches = new Touch[0];
        internal static bool clicked;

        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];

        /// <summary>
        /// This is true on every frame run by ClickFrame, even two in a row, whereas Unity's is
        /// true only on the frame the button goes down.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && clicked;

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => held.Contains(name) && !previous.Contains(name);
        public static bool GetKeyUp(string name) => !held.Contains(name) && previous.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(Name(key));

        static string Name(KeyCode key) => key.ToString().ToLowerInvariant();

        internal static void Set(IEnumerable<string> keys, Touch[] frameTouches, Vector3? click)
        {
            held = new HashSet<string>(keys.Select(k => k.ToLowerInvariant()));
            touches = frameTouches ?? new Touch[0];
            clicked = click.HasValue;
            if (click.HasValue)
            {
                mousePosition = click.Value;
            }
        }
    }
}
