/*
 * Dims the screen with an overlay that leaves one hole open and can point an arrow at it, all
 * through a single instance that static calls reach. Show loads the overlay if there is no
 * instance yet, then sizes and places the hole and records whether the overlay should close itself
 * on a later screen switch. The four colliders are resized with the hole. The arrow is placed on
 * its own by SetArrow and is turned off every time the overlay hides.
 */
using UnityEngine;

/// <summary>
/// Control hole's size and position,
/// arrow's direction and position,
/// </summary>
public class UIGreyOut : MonoBehaviour
{
    public Transform hole;

    public BoxCollider leftFilter;

    public BoxCollider rightFilter;

    public BoxCollider bottomFilter;

    public BoxCollider upFilter;

    /// <summary>
    /// Awake sets this, so the most recently awakened overlay is the one every static method uses.
    /// </summary>
    public static UIGreyOut s_instance;

    private Vector3 resetLocalPos = new Vector3(0,0,0);

    private Vector3 resetLocalScale = new Vector3(2000, 1800, 1);

    /// <summary>
    /// The ratio holeWidth / holePicWidth (52 of 666) turns a hole scale into the half-width that
    /// the colliders leave open.
    /// </summary>
    private float holePicWidth = 666;

    private float holeWidth = 52;

    private bool m_hideWhenSwitchScreen;

    public UIObjects.UIScreen m_targetScreen;

    public UIAnchor arrowAnchor;

    void Awake()
    {
        s_instance = this;

        TUIScreenMgr.OnScreenChanged += HandleOnScreenChanged;
    }

    void OnDestroy()
    {
        TUIScreenMgr.OnScreenChanged -= HandleOnScreenChanged;
    }

    /// <summary>
    /// The second argument is the destination screen (BackgroundMusicMgr names the same event's
    /// parameters fromScreen and toScreen). With the flag set, the overlay closes only when that
    /// screen is m_targetScreen.
    /// </summary>
    private void HandleOnScreenChanged(UIObjects.UIScreen arg1, UIObjects.UIScreen arg2)
    {
        if (m_hideWhenSwitchScreen && arg2 == m_targetScreen)
        {
            UIGreyOut.Hide();
        }
    }

    public void SetHolePosition(GameObject relativeObj, float anchorOffsetX, float anchorOffsetY)
    {
        UIAnchor anchor = hole.GetComponent<UIAnchor>();

        // When relativeObj is null, the anchor stays on the widget it had before and only the
        // offset changes.
        if (relativeObj != null)
        {
            anchor.widgetContainer = relativeObj.GetComponent<UIWidget>();
        }

        anchor.relativeOffset = new Vector2(anchorOffsetX, anchorOffsetY);
    }

    public void SetHoleScale(Vector3 scale)
    {
        hole.localScale = scale;

        // Each collider is the hole scale minus the scaled half-width. For example, scale.x 2000
        // gives 2000 / 666 * 52 ≈ 156.2, so the side colliders come out about 1843.8 wide.
        leftFilter.size = new Vector3(scale.x - this.GetHolehalfWidth(scale.x), scale.y, 1);
        rightFilter.size = new Vector3(scale.x - this.GetHolehalfWidth(scale.x), scale.y, 1);
        bottomFilter.size = new Vector3(scale.x, scale.y - this.GetHolehalfWidth(scale.y), 1);
        upFilter.size = new Vector3(scale.x, scale.y - this.GetHolehalfWidth(scale.y), 1);
    }

    public float GetHolehalfWidth(float picWidth)
    {
        return picWidth / holePicWidth * holeWidth;
    }

    public void ShowDialog(GameObject relativeObj, float anchorOffsetX, float anchorOffsetY, Vector3 scale)
    {
        gameObject.SetActive(true);

        s_instance.SetHolePosition(relativeObj, anchorOffsetX, anchorOffsetY);
        s_instance.SetHoleScale(scale);
    }

    public static void Show()
    {
        Show(0, 0, Vector3.zero,false);
    }

    public static void Show(float anchorOffsetX, float anchorOffsetY, Vector3 scale, bool hideWhenSwitchScreen = false,UIObjects.UIScreen targetScreen = UIObjects.UIScreen.Root)
    {
        Show(null, anchorOffsetX, anchorOffsetY, scale, hideWhenSwitchScreen,targetScreen );
    }

    public static void Show(
        GameObject relativeObj, 
        float anchorOffsetX, 
        float anchorOffsetY, 
        Vector3 scale, 
        bool hideWhenSwitchScreen=false,
        UIObjects.UIScreen targetScreen = UIObjects.UIScreen.Root)
    {
        if (s_instance == null)
        {
            // Loading the element should bring up an instance whose Awake sets s_instance, because
            // the lines below use it without checking again.
            ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogGreyOut, true);
        }

        // A zero scale means no size was given, as with the parameterless Show, so the reset scale
        // of 2000 by 1800 is used.
        if (scale == Vector3.zero)
        {
            s_instance.ShowDialog(relativeObj, anchorOffsetX, anchorOffsetY, s_instance.resetLocalScale); 
        }
        else
        {
            s_instance.ShowDialog(relativeObj, anchorOffsetX, anchorOffsetY, scale); 
        }

        // These are set on every Show, so a later Show without the flag clears an earlier request
        // to hide on a screen switch.
        s_instance.SetHideWhenSwitchScreen(hideWhenSwitchScreen);
        s_instance.SetTargetScreen(targetScreen);
    }

    public static void Hide()
    {
        if (s_instance == null)
        {
            return;
        }

        s_instance.HideMe();
    }

    public void HideMe()
    {
        this.gameObject.SetActive(false);

        arrowAnchor.gameObject.SetActive(false);        //Hide arrow if the greyout is hide 
    }

    public void ShowMe()
    {
        this.gameObject.SetActive(true);
    }

    public void SetHideWhenSwitchScreen(bool val)
    {
        m_hideWhenSwitchScreen = val;
    }

    public void SetTargetScreen(UIObjects.UIScreen targetScreen)
    {
        m_targetScreen = targetScreen;
    }

    public void SetArrowPos(float offsetX,float offsetY,float rotationZ)
    {
        arrowAnchor.relativeOffset = new Vector2(offsetX, offsetY);
        arrowAnchor.transform.localEulerAngles = new Vector3( 0,0,rotationZ);

        // HideMe turns the arrow off, so each new placement turns it back on.
        if (!arrowAnchor.gameObject.activeSelf)
        {
            arrowAnchor.gameObject.SetActive(true);
        }

    }

    public static void SetArrow(float offsetX, float offsetY, float rotationZ)
    {
        s_instance.SetArrowPos(offsetX, offsetY, rotationZ);
    }
}
