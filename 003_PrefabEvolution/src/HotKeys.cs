/*
 * Maps controller button presses to named messages. Each pressed button that has a message name
 * calls SendMessage on this GameObject, which invokes that method on its components.
 */
using UnityEngine;

public class HotKeys : MonoBehaviour
{
    public string messageA;
    public string messageB;
    public string messageX;
    public string messageY;
    public string messageL1;
    public string messageL2;

    /// <summary>
    /// Buttons are checked in the order A, B, X, Y, L1, L2, and several buttons pressed in one
    /// frame each send their message.
    /// </summary>
    void Update()
    {
        if (ControllerMgr.GetButtonDown(ControllerMgr.ButtonEnum.A))
        {
            // An empty name for a pressed button returns from Update, so buttons checked after it
            // are not handled this frame.
            if (string.IsNullOrEmpty(messageA))
            {
                return;
            }
            SendMessage(messageA);
        }

        if (ControllerMgr.GetButtonDown(ControllerMgr.ButtonEnum.B))
        {
            if (string.IsNullOrEmpty(messageB))
            {
                return;
            }
            SendMessage(messageB);
        }

        if (ControllerMgr.GetButtonDown(ControllerMgr.ButtonEnum.X))
        {
            if (string.IsNullOrEmpty(messageX))
            {
                return;
            }
            SendMessage(messageX);
        }

        if (ControllerMgr.GetButtonDown(ControllerMgr.ButtonEnum.Y))
        {
            if (string.IsNullOrEmpty(messageY))
            {
                return;
            }
            SendMessage(messageY);
        }

        if (ControllerMgr.GetButtonDown(ControllerMgr.ButtonEnum.L1))
        {
            if (string.IsNullOrEmpty(messageL1))
            {
                return;
            }
            SendMessage(messageL1);
        }

        if (ControllerMgr.GetButtonDown(ControllerMgr.ButtonEnum.L2))
        {
            if (string.IsNullOrEmpty(messageL2))
            {
                return;
            }
            SendMessage(messageL2);
        }
    }
}
