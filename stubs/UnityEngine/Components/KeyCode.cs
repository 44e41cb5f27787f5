// Stand-in for Unity's UnityEngine.KeyCode: the keys and joystick buttons the game asks Input about.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Only these keys exist here; Unity's KeyCode has many more, with these same values.
    /// </summary>
    public enum KeyCode
    {
        Escape = 27,
        A = 97,
        J = 106,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        LeftShift = 304,
        Menu = 319,
        JoystickButton0 = 330,
        JoystickButton4 = 334,
        JoystickButton5 = 335,
        JoystickButton6 = 336,
        JoystickButton7 = 337,
        JoystickButton8 = 338,
        JoystickButton9 = 339,
        JoystickButton10 = 340,
        JoystickButton11 = 341,
        JoystickButton12 = 342,
        JoystickButton13 = 343,
        JoystickButton14 = 344,
        JoystickButton15 = 345,
    }
}
