// Stand-in for the Unity engine: input that the host sets between frames (keys, pointer, touches,
// acceleration, gyro). Down and Up hold for the one frame in which the state changed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        Menu = 319, Mouse0 = 323, Mouse1, Mouse2
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public class Gyroscope
    {
        public bool enabled { get; set; }
        public Quaternion attitude { get; set; } = Quaternion.identity;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), was = new HashSet<KeyCode>(), set = new HashSet<KeyCode>();
        static readonly bool[] buttons = new bool[3], buttonsWas = new bool[3], buttonsSet = new bool[3];
        static Vector3 lastMouse;

        public static Vector3 mousePosition;
        public static Vector3 acceleration;
        public static Touch[] touches = new Touch[0];
        public static bool isGyroAvailable = true;
        public static readonly Gyroscope gyro = new Gyroscope();
        public static int touchCount { get { return touches.Length; } }

        /// <summary>Host side: hold or release a key, or a pointer button, from the next frame on.</summary>
        public static void SetKey(KeyCode key, bool down) { if (down) set.Add(key); else set.Remove(key); }
        public static void SetMouseButton(int button, bool down) { buttonsSet[button] = down; }

        internal static void Reset()
        {
            held.Clear(); was.Clear(); set.Clear();
            Array.Clear(buttons, 0, 3); Array.Clear(buttonsWas, 0, 3); Array.Clear(buttonsSet, 0, 3);
            mousePosition = lastMouse = acceleration = Vector3.zero;
            touches = new Touch[0];
            gyro.attitude = Quaternion.identity;
        }

        /// <summary>Takes the state set by the host; a held pointer also shows as one touch.</summary>
        internal static void BeginFrame()
        {
            held.Clear(); held.UnionWith(set);
            Array.Copy(buttonsSet, buttons, 3);
            if (buttons[0] || buttonsWas[0])
            {
                // Pointer button 0 is reported here as a touch with a derived phase; Unity on
                // desktop does not turn mouse presses into touches, so its touchCount stays zero.
                TouchPhase phase = !buttonsWas[0] ? TouchPhase.Began : !buttons[0] ? TouchPhase.Ended : mousePosition != lastMouse ? TouchPhase.Moved : TouchPhase.Stationary;
                touches = new[] { new Touch { position = mousePosition, phase = phase } };
            }
            else touches = new Touch[0];
        }

        internal static void EndFrame()
        {
            was.Clear(); was.UnionWith(held);
            Array.Copy(buttons, buttonsWas, 3);
            lastMouse = mousePosition;
        }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !was.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !held.Contains(key) && was.Contains(key); }
        public static bool GetKey(string name) { return GetKey(Code(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(Code(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(Code(name)); }
        public static bool GetMouseButton(int button) { return buttons[button]; }
        public static bool GetMouseButtonDown(int button) { return buttons[button] && !buttonsWas[button]; }
        public static bool GetMouseButtonUp(int button) { return !buttons[button] && buttonsWas[button]; }

        /// <summary>Key names as the engine spells them: "space", "escape", "up", "a", "1" ...</summary>
        static KeyCode Code(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
                case "enter": return KeyCode.Return;
            }
            if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
            // A name that matches none of these cases and no KeyCode gives KeyCode.None, so the
            // string overloads then return false; Unity instead throws an ArgumentException for an
            // unknown key name.
            return Enum.GetValues(typeof(KeyCode)).Cast<KeyCode>().FirstOrDefault(k => string.Equals(k.ToString(), name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
