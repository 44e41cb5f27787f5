/*
 * Works as one tab in the JockeyLabels group. A click or gaining focus sets SelectedIndex to this
 * tab's index and highlights it, and every other tab clears its highlight when onSelectedChanged
 * reports a different index.
 */
using UnityEngine;

public class AniformItem : MonoBehaviour
{
    public UISprite backgroundSprite;

    public Color32 nomalColor;

    public Color32 forcesColor;

    public int index;

    public UILabel aniformLabel;

    void Awake()
    {
        JockeyLabels.Instance.onSelectedChanged += OnSelectedChangedHandler;
    }

    void OnEnable()
    {
        // Enabling resets only the label colour; the background keeps its last state.
        aniformLabel.color = nomalColor;
    }

    void OnDestroy()
    {
        JockeyLabels.Instance.onSelectedChanged -= OnSelectedChangedHandler;
    }

    void OnSelectedChangedHandler(int selectedIndex)
    {
        // Skipping its own index keeps the highlight that OnClick sets.
        if (index == selectedIndex)
        {
            return;
        }

        backgroundSprite.enabled = false;

        aniformLabel.color = nomalColor;
    }

    void OnFocus(bool focuse)
    {
        if (focuse)
        {
            OnClick();
        }
    }

    void OnClick()
    {
        JockeyLabels.Instance.SelectedIndex = index;

        backgroundSprite.enabled = true;

        aniformLabel.color = forcesColor;
    }
}
