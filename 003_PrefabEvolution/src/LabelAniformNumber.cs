/*
 * Counts a label's integer text from valueFrom to valueTo over time seconds after an optional
 * delay, then raises onFinished and removes itself. Begin attaches the component; fields such as
 * delay can still be set on the returned component because Start runs later.
 */
using UnityEngine;

public class LabelAniformNumber : MonoBehaviour
{
    public UILabel label;
    public int valueFrom;
    public int valueTo;
    public float time;
    public float delay;

    private float m_beginTime;
    private int m_currentValue;

    public event System.Action onFinished;

    public static LabelAniformNumber Begin(UILabel label, int valueFrom, int valueTo, float time)
    {
        LabelAniformNumber component = label.gameObject.AddComponent<LabelAniformNumber>();
        component.label = label;
        component.valueFrom = valueFrom;
        component.valueTo = valueTo;
        component.time = time;
        return component;
    }

    private void Start()
    {
        this.m_currentValue = this.valueFrom;
        this.UpdateText();
        base.Invoke("StartAnimation", this.delay);
    }

    private void StartAnimation()
    {
        this.m_beginTime = Time.time;
    }

    private void Update()
    {
        // A zero begin time means the delay has not elapsed yet.
        if (this.m_beginTime != 0f)
        {
            float num = Time.time - this.m_beginTime;
            // A zero duration jumps straight to the end value.
            float num2 = (this.time == 0f) ? 1f : (num / this.time);
            if (num2 > 1f)
            {
                num2 = 1f;
            }
            // For example, 0 to 100 over 2 s: after 0.5 s the progress is 0.25, giving 25; the
            // text updates only when this rounded value changes.
            int num3 = Mathf.RoundToInt(this.valueFrom + ((this.valueTo - this.valueFrom) * num2));
            if (num3 != this.m_currentValue)
            {
                this.m_currentValue = num3;
                this.UpdateText();
            }
            if (num2 == 1f)
            {
                if (this.onFinished != null)
                {
                    this.onFinished();
                }
                Object.Destroy(this);
            }
        }
    }

    private void UpdateText()
    {
        this.label.text = this.m_currentValue.ToString();
    }
}
