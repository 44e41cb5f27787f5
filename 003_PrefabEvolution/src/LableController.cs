/*
 * Animates a control label between focused and unfocused looks: SetChecked tweens the label's
 * color, position and scale and the control icon's scale, and when hideLabel is set it fades the
 * label in or out.
 */
using UnityEngine;

public class LableController : MonoBehaviour {

    public Color32 focuseColor;
    public Color32 unfocusColor;
    public Vector3 fromPosition;
    public Vector3 toPosition;
    public Vector3 origanScale;
    public Vector3 fromScale;
    public Vector3 toScale;

    public GameObject controlIcon;
    public GameObject labelIcon;

    public float unfocusValue;
    public bool hideLabel;
    public float labelFocuseScale = 1.2f;
    public float shadowTime = 0.3f;

    void Awake()
    {
        // The starting scale is stored once so that repeated focus changes scale from it and never
        // compound: with a scale of 1 and labelFocuseScale 1.2, focus gives 1.2 and unfocus
        // returns to 1.
        origanScale = labelIcon.transform.localScale;
    }

	public void  SetChecked(bool isFocuse)
    {
        UILabel label = labelIcon.GetComponent<UILabel>();
        if (isFocuse)
        {
            label.color = focuseColor;
            TweenPosition position = TweenPosition.Begin(labelIcon, shadowTime, toPosition);
            position.method = UITweener.Method.EaseInOut;
            TweenScale.Begin(controlIcon, shadowTime, toScale);
            TweenScale.Begin(labelIcon, shadowTime, origanScale * labelFocuseScale);
        }
        else
        {
            // Setting the color also sets the alpha, so a nearly transparent label keeps its faded
            // look.
            if (label.alpha > 0.1f)
            {
                label.color = unfocusColor;
            }
            TweenPosition position = TweenPosition.Begin(labelIcon, shadowTime, fromPosition);
            position.method = UITweener.Method.EaseInOut;
            TweenScale.Begin(controlIcon, shadowTime, fromScale);
            TweenScale.Begin(labelIcon, shadowTime, origanScale);
        }
        if (hideLabel)
        {
            TweenAlpha.Begin(labelIcon, isFocuse ? shadowTime : shadowTime, isFocuse ? 1 : 0); 
        }
        
    }
    void OnNotFocused()
    {
        
    }

}
