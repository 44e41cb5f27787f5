/*
 * Shows and hides one shared loading element through a static reference count, so several callers
 * can each pair Show with Hide. The element is active only while the count is above zero. For
 * example, two Show calls and one Hide leave the count at 1 and the element visible.
 */
using UnityEngine;

public class CharacterLoadingIndicator
{
    public static void SetPosition(Vector2 screenPos, Vector2 pixelOffset)
    {
        var go = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.CharacterLoading, true);
        if (go != null)
        {
            var anchor = go.GetComponent<UIAnchor>();
            anchor.relativeOffset = screenPos;
            anchor.pixelOffset = pixelOffset;
        }
    }

    static int s_visibleCount = 0;
    public static bool IsVisible { get { return s_visibleCount > 0; } }

    public static void Show ()
    {
        ++s_visibleCount;
        UpdateVisible();
    }

    public static void Hide () {
        --s_visibleCount;
        UpdateVisible();
    }

    /// <summary>
    /// When UIObjects.Instance is null the count has already changed but the element is left as it
    /// is until a later Show or Hide.
    /// </summary>
    private static void UpdateVisible()
    {
        if (UIObjects.Instance == null)
        {
            return;
        }
        
        var go = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.CharacterLoading, true);
        if (go != null)
        {
            NGUITools.SetActive(go, s_visibleCount > 0);
        }
    }

}
