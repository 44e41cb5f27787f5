// Stand-in for Unity's UnityEngine.Input: no keyboard, mouse buttons or joysticks; nothing is ever pressed.
using System;

namespace UnityEngine
{
    public static class Input
    {
        public static float GetAxis(string axisName) { return 0f; }
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static string[] GetJoystickNames() { return new string[0]; }
    }
}
