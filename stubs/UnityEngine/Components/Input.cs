// Stand-in for Unity's UnityEngine.Input: no mouse or joystick axes; a key or a controller button
// is down for one frame and up in the next when the host presses it (Press).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        // Key names (KeyCode) and button names the host pressed since the last frame, those down
        // in this frame and those released in it.
        static readonly List<string> s_pressed = new List<string>();
        static readonly HashSet<string> s_down = new HashSet<string>();
        static readonly HashSet<string> s_up = new HashSet<string>();

        /// <summary>
        /// Stand-in only: a key (a KeyCode name) or a controller button (an input manager name),
        /// down in the next frame and up in the one after.
        /// </summary>
        public static void Press(string name)
        {
            s_pressed.Add(name);
        }

        internal static void BeginFrame()
        {
            s_up.Clear();
            s_up.UnionWith(s_down);
            s_down.Clear();
            s_down.UnionWith(s_pressed);
            s_pressed.Clear();
        }

        internal static void Reset()
        {
            s_pressed.Clear();
            s_down.Clear();
            s_up.Clear();
        }

        public static float GetAxis(string axisName) { return 0f; }
        public static bool GetButton(string buttonName) { return s_down.Contains(buttonName); }
        public static bool GetButtonDown(string buttonName) { return s_down.Contains(buttonName); }
        public static bool GetButtonUp(string buttonName) { return s_up.Contains(buttonName); }
        public static bool GetKey(KeyCode key) { return s_down.Contains(key.ToString()); }
        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key.ToString()); }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static string[] GetJoystickNames() { return new string[0]; }
    }
}
