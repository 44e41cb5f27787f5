/*
 * Shows a quick-time-event prompt at one of two preset positions, with the icon for a controller
 * button. Start caches the QTE, Key, Circle and Ring children with their original scale and color,
 * then deactivates the object until Enable. Enable loops an idle pulse of two chained TweenScale
 * calls and schedules AllOver after the given time. Disable blocks clicks and plays an explode
 * tween that chains into the ring burst, rescheduling AllOver for the end of that chain. A click
 * forwards OnQTEConfirmed to FightMgr.
 */
using UnityEngine;

public class QTETrigger : MonoBehaviour
{
    public UITweener.Method qteInMethod = UITweener.Method.EaseOut;
    public UITweener.Method qteOutMethod = UITweener.Method.EaseIn;
    public float qteIdleZoomIn = 1.2f;
    public float qteIdleZoomOut = 1.0f;
    public float qteIdleInDuration = 0.1f;
    public float qteIdleOutDuration = 0.2f;
    public float qteExplodeZoomIn = 1.4f;
    public float qteExplodeZoomOut = 0.7f;
    public float qteExplodeInDuration = 0.1f;
    public float qteExplodeOutDuration = 0.2f;
    public float ringScale = 3.0f;
    public float ringDuration = 0.2f;
    public UITweener.Method ringMethod;
    public Color ringColor = Color.white;

    /// <summary>
    /// LEFT and RIGHT index into locations, so it needs at least two entries.
    /// </summary>
    public enum PositionType { LEFT, RIGHT }

    public Vector3[] locations;

    private Transform qteObj;
    private UISprite keySprite;
    private UISprite circleSprite;
    /// <summary>
    /// Kept so every zoom is a multiple of the starting scale rather than of the current one, which
    /// would compound.
    /// </summary>
    private Vector3 qteOrginalScale;

    private UISprite ringSprite;
    private Vector3 ringOrginalScale;
    private Color ringOrginalColor;

    private BoxCollider box;

    void Start()
    {
        box = transform.GetComponent<BoxCollider>();
        qteObj = transform.Find("QTE");

        keySprite = qteObj.Find("Key").GetComponent<UISprite>();
        circleSprite = qteObj.Find("Circle").GetComponent<UISprite>();

        qteOrginalScale = qteObj.localScale;

        ringSprite = transform.Find("Ring").GetComponent<UISprite>();
        ringOrginalScale = ringSprite.transform.localScale;
        ringOrginalColor = ringSprite.color;

        // Enable must not run before Start, since the cached sprites and collider are still null
        // until then.
        gameObject.SetActive(false);
    }

    void HideQTE()
    {
        keySprite.enabled = false;
        circleSprite.enabled = false;
    }

    void ShowQTE()
    {
        keySprite.enabled = true;
        circleSprite.enabled = true;
    }

    void Update()
    {
    }

    public void Enable(ControllerButtonType key, PositionType positionType, float time)
    {
        var pos = locations[(int)positionType];
        gameObject.transform.localPosition = pos;

        var cfg = UIObjects.Instance.buttonsCfg;
        keySprite.spriteName = cfg.getIconName(key);

        gameObject.SetActive(true);
        ShowQTE();

        ringSprite.enabled = false;
        box.enabled = true;

        QTEIdleZoomIn(null);

        // Cancelling first makes each call restart the timer: Enable(key, LEFT, 2) hides the
        // prompt 2 seconds after the latest call.
        CancelInvoke("AllOver");
        Invoke("AllOver", time);
    }

    public void Disable()
    {
        box.enabled = false;
        QTEExplodeZoomIn(null);

        // With default values 0.1 + 0.2 + 0.2 = 0.5 seconds, the length of the explode-and-ring
        // chain.
        float all = qteExplodeInDuration + qteExplodeOutDuration + ringDuration;
        CancelInvoke("AllOver");
        Invoke("AllOver", all);
    }

    void AllOver()
    {
        gameObject.SetActive(false);
    }

    void OnClick()
    {
        FightMgr.Instance.SendMessage("OnQTEConfirmed");
    }

    //----------- qte animation sequence------------
    void QTEIdleZoomIn(UITweener tween)
    {
        TweenScale scale = TweenScale.Begin(qteObj.gameObject, qteIdleInDuration, qteOrginalScale * qteIdleZoomIn);
        scale.method = qteInMethod;
        // The two idle tweens name each other as onFinished, so the pulse loops until Disable
        // starts a new chain on the same object.
        scale.onFinished = QTEIdleZoomOut;
    }

    void QTEIdleZoomOut(UITweener tween)
    {
        TweenScale scale = TweenScale.Begin(qteObj.gameObject, qteIdleOutDuration, qteOrginalScale * qteIdleZoomOut);
        scale.method = qteOutMethod;
        scale.onFinished = QTEIdleZoomIn;
    }


    void QTEExplodeZoomIn(UITweener tween)
    {
        TweenScale scale = TweenScale.Begin(qteObj.gameObject, qteExplodeInDuration, qteOrginalScale * qteExplodeZoomIn);
        scale.method = qteInMethod;
        scale.onFinished = QTEExplodeZoomOut;
    }

    void QTEExplodeZoomOut(UITweener tween)
    {
        TweenScale scale = TweenScale.Begin(qteObj.gameObject, qteExplodeOutDuration, qteOrginalScale * qteExplodeZoomOut);
        scale.method = qteOutMethod;
        scale.onFinished = RingZoomIn;
    }

    void RingZoomIn(UITweener tween)
    {
        HideQTE();

        ringSprite.enabled = true;
        // Scale and color are reset first so the ring grows from its original look on each
        // showing, reaching ringScale times (3 by default) its original size in ringDuration.
        ringSprite.transform.localScale = ringOrginalScale;
        ringSprite.color = ringOrginalColor;

        TweenScale scale = TweenScale.Begin(ringSprite.gameObject, ringDuration, ringOrginalScale * ringScale);
        scale.method = ringMethod;

        TweenColor color = TweenColor.Begin(ringSprite.gameObject, ringDuration, ringColor);
        color.method = ringMethod;
    }
}
