// Stand-in for NGUI 2.x UISlider: a 0..1 value shown by scaling the foreground's width to
// sliderValue * fullSize.x. A change sends functionName(value) to eventReceiver (its own object
// when none is set). The left and right arrow keys move a selected slider by a step (OnKey).
using UnityEngine;

public class UISlider : IgnoreTimeScale
{
    public Transform foreground;
    // Foreground scale at value 1; taken from the foreground on Awake when left zero.
    public Vector2 fullSize = Vector2.zero;
    public GameObject eventReceiver;
    public string functionName = "OnSliderChange";

    [SerializeField] float m_value = 1f;

    const float KEY_STEP = 0.125f;

    public float sliderValue
    {
        get { return m_value; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == m_value)
            {
                return;
            }
            m_value = v;
            ForceUpdate();
            GameObject receiver = eventReceiver != null ? eventReceiver : gameObject;
            if (!string.IsNullOrEmpty(functionName))
            {
                receiver.SendMessage(functionName, m_value, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    void OnKey(KeyCode key)
    {
        if (key == KeyCode.LeftArrow)
        {
            sliderValue = m_value - KEY_STEP;
        }
        else if (key == KeyCode.RightArrow)
        {
            sliderValue = m_value + KEY_STEP;
        }
    }

    void Awake()
    {
        if (fullSize == Vector2.zero && foreground != null)
        {
            Vector3 s = foreground.localScale;
            fullSize = new Vector2(s.x, s.y);
        }
    }

    // Re-applies the value to the foreground.
    public void ForceUpdate()
    {
        if (foreground != null)
        {
            Vector3 s = foreground.localScale;
            s.x = fullSize.x * m_value;
            s.y = fullSize.y;
            foreground.localScale = s;
        }
    }
}
