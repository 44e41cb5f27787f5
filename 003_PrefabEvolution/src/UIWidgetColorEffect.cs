/*
 * Cycles the widget's color through the colors array by chaining one TweenColor of changeInterval
 * seconds per entry, starting each next tween from the previous tween's finish callback; an empty
 * array disables the component.
 */
using UnityEngine;

public class UIWidgetColorEffect : MonoBehaviour
{

    public Color[] colors;
    public float changeInterval = 1;

    private int _colorIndex;
    private UIWidget _widget;

    void Awake()
    {

        _widget = GetComponent<UIWidget>();
        _colorIndex = -1;
    }

	// Use this for initialization
	void Start () {

        // The index starts at -1, so the first tween targets colors[0], the colour just set; with
        // three colours the targets run 0, 1, 2, 0, 1 and so on.
        if (colors.Length > 0)
        {
            _widget.color = colors[0];
        }

        NextStep();
	}

    void NextStep()
    {
        Color color = Color.white;
        if (!NextColor(ref color))
        {
            enabled = false;
            return;
        }

        TweenColor tween = TweenColor.Begin(gameObject, changeInterval, color);
        tween.onFinished = new UITweener.OnFinished(OnColorTweenFinished);
    }

    void OnColorTweenFinished(UITweener tween)
    {
        NextStep();
    }

    bool NextColor(ref Color color)
    {

        if (colors.Length == 0)
        {
            return false;
        }

        _colorIndex++;
        if (_colorIndex < 0)
        {
            return false;
        }
        if (_colorIndex >= colors.Length)
        {
            _colorIndex = 0;
        }

        color = colors[_colorIndex];

        return true;
    }
}
