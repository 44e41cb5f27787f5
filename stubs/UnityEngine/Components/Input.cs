// Stand-in for Unity's UnityEngine.Input: no mouse; a key or a controller button is down for one
// frame and up in the next when the host presses it (Press). A controller's buttons and axes (the
// input manager's names) answer only while a game pad is connected (Connect).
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
        static readonly List<string> s_joysticks = new List<string>();

        /// <summary>
        /// Stand-in only: a key (a KeyCode name), a controller button (an input manager name) or a
        /// controller axis pushed to one end (its name then + or -), down in the next frame and up
        /// in the one after.
        /// </summary>
        public static void Press(string name)
        {
            s_pressed.Add(name);
        }

        /// <summary>
        /// Stand-in only: the game pad named name is plugged in (connected) or pulled out.
        /// </summary>
        public static void Connect(string name, bool connected)
        {
            s_joysticks.Remove(name);
            if (connected)
            {
                s_joysticks.Add(name);
            }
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
            s_joysticks.Clear();
        }

        public static float GetAxis(string axisName) { return GetButton(axisName + "+") ? 1f : GetButton(axisName + "-") ? -1f : 0f; }
        public static bool GetButton(string buttonName) { return s_joysticks.Count > 0 && s_down.Contains(buttonName); }
        public static bool GetButtonDown(string buttonName) { return s_joysticks.Count > 0 && s_down.Contains(buttonName); }
        public static bool GetButtonUp(string buttonName) { return s_joysticks.Count > 0 && s_up.Contains(buttonName); }
        public static bool GetKey(KeyCode key) { return s_down.Contains(key.ToString()); }
        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key.ToString()); }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static string[] GetJoystickNames() { return s_joysticks.ToArray(); }
    }
}
