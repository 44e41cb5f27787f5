using System;
using UnityEngine;

/// <summary>
/// The screen shown once the last boss is beaten; showing it raises OnScreenBossFightWin.
/// </summary>
public class ScreenBossFightWinMgr : MonoBehaviour
{
    public static Action OnScreenBossFightWin;

    void OnEnable()
    {
        if (OnScreenBossFightWin != null)
        {
            OnScreenBossFightWin();
        }
    }
}
