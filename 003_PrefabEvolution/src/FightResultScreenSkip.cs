/*
 * Relays a click to ancestor objects as an OnSkip message.
 */
using UnityEngine;

public class FightResultScreenSkip : MonoBehaviour
{
    void OnClick()
    {
        SendMessageUpwards("OnSkip");
    }
}
