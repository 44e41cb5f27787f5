using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Unity's part in place of the device's touch screen and keys: a player's commands, one a line,
/// each carried out between two frames through the engine's and NGUI's stand-ins.
///   screen                  what the player sees (ScreenView)
///   click PATH              a tap on the object: pressed, released, clicked, as UICamera sends them
///                           (the PATH may hold spaces)
///   hold PATH SECONDS       pressed that long, then released
///   type PATH TEXT          TEXT into the UIInput, then submitted
///   swipe left|right|up|down, tap   a FingerGestures swipe or tap
///   key NAME                a key (KeyCode name), a connected pad's button or axis end (NAME+,
///                           NAME-) down, then up
///   controller NAME [off]   a game pad named NAME plugged in, or pulled out
///   pause SECONDS           the app in the background that long, then back (OnApplicationPause)
///   wait SECONDS            frames for that long
///   if PATH                 the next command only while the object at PATH is shown (a pad's
///                           button does what the screen shown makes of it)
///   quit                    Application.Quit()
/// A PATH is a shown screen's name and the path under it (as screen prints it), or a path from a
/// root object. An unknown command or a path that names nothing prints one line; the game goes on.
/// </summary>
public class HostInput
{
    readonly TextWriter m_output;
    readonly Action m_frame;
    readonly float m_frameTime;
    bool m_skipNext;

    /// <param name="frame">runs one frame of frameTime seconds</param>
    public HostInput(TextWriter output, Action frame, float frameTime)
    {
        m_output = output;
        m_frame = frame;
        m_frameTime = frameTime;
    }

    /// <summary>
    /// Carries out one command line, then runs a frame.
    /// </summary>
    public void Run(string line)
    {
        string[] words = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        if (m_skipNext)
        {
            m_skipNext = false;
            return;
        }
        string command = words[0];
        string argument = words.Length > 1 ? words[1] : null;
        string rest = words.Length > 2 ? words[2] : null;
        float seconds;
        GameObject target;
        FingerGestures.SwipeDirection direction;

        if (command == "screen" && argument == null)
        {
            ScreenView.Print(m_output);
        }
        else if (command == "click" && argument != null)
        {
            if (Found(rest == null ? argument : argument + " " + rest, out target))
            {
                UICamera.Notify(target, "OnPress", true);
                Release(target);
            }
        }
        else if (command == "hold" && argument != null && TrySeconds(rest, out seconds))
        {
            if (Found(argument, out target))
            {
                UICamera.Notify(target, "OnPress", true);
                RunFor(seconds);
                Release(target);
            }
        }
        else if (command == "type" && argument != null && rest != null)
        {
            if (Found(argument, out target))
            {
                Type(target, rest);
            }
        }
        else if (command == "swipe" && rest == null && TryDirection(argument, out direction))
        {
            FingerGestures.Swipe(direction);
        }
        else if (command == "tap" && argument == null)
        {
            FingerGestures.Tap();
        }
        else if (command == "key" && argument != null && rest == null)
        {
            Input.Press(argument);
            m_frame();
        }
        else if (command == "controller" && argument != null && (rest == null || rest == "off"))
        {
            Input.Connect(argument, rest == null);
        }
        else if (command == "pause" && rest == null && TrySeconds(argument, out seconds))
        {
            EngineLoop.Pause(seconds);
        }
        else if (command == "wait" && rest == null && TrySeconds(argument, out seconds))
        {
            RunFor(seconds);
        }
        else if (command == "if" && argument != null)
        {
            m_skipNext = ScreenView.Find(rest == null ? argument : argument + " " + rest) == null;
        }
        else if (command == "quit" && argument == null)
        {
            Application.Quit();
        }
        else
        {
            m_output.WriteLine("unknown command: " + line.Trim());
            return;
        }
        m_frame();
    }

    bool Found(string path, out GameObject target)
    {
        target = ScreenView.Find(path);
        if (target == null)
        {
            m_output.WriteLine("nothing at " + path);
        }
        return target != null;
    }

    // The end of a touch on the object it began on: NGUI selects it, then sends the click.
    static void Release(GameObject target)
    {
        UICamera.Notify(target, "OnPress", false);
        UICamera.selectedObject = target;
        UICamera.Notify(target, "OnClick", null);
    }

    void Type(GameObject target, string text)
    {
        UIInput input = target.GetComponent<UIInput>();
        if (input == null)
        {
            m_output.WriteLine("no input at " + target.name);
            return;
        }
        input.selected = true;
        input.text = text;
        input.selected = false;
        target.SendMessage("OnSubmit", text, SendMessageOptions.DontRequireReceiver);
    }

    void RunFor(float seconds)
    {
        for (float done = 0f; done < seconds && !EngineLoop.QuitRequested; done += m_frameTime)
        {
            m_frame();
        }
    }

    static bool TryDirection(string text, out FingerGestures.SwipeDirection direction)
    {
        switch (text)
        {
            case "left": direction = FingerGestures.SwipeDirection.Left; return true;
            case "right": direction = FingerGestures.SwipeDirection.Right; return true;
            case "up": direction = FingerGestures.SwipeDirection.Up; return true;
            case "down": direction = FingerGestures.SwipeDirection.Down; return true;
        }
        direction = FingerGestures.SwipeDirection.None;
        return false;
    }

    static bool TrySeconds(string text, out float seconds)
    {
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0f;
    }
}
