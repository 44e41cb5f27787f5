/*
 * Serializable slide settings: off-screen x per side, plus tween timing and easing.
 */
using UnityEngine;

[System.Serializable]
public class NewSwitchScreenCfg {
    public int leftX;
    public int rightX;
    public float duration;
    public float delay = 0.015f;
    public iTween.EaseType easeType;
}
