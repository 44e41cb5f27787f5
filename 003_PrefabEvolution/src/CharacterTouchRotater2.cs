/*
 * Rotates the preview stage from horizontal finger drags. While enabled, it replaces the
 * FingerGestures global touch filter so only touches whose UI raycast hits dragRange are accepted,
 * and it restores the previous filter on disable. A drag is tracked from its Started phase by its
 * first finger: Updated phases from that finger rotate the stage, and any other phase ends the
 * drag.
 */
using UnityEngine;

public class CharacterTouchRotater2 : MonoBehaviour
{
    public GameObject dragRange;
    public float anglePerScreenWidth = 12;

    private bool dragging;
    private FingerGestures.Finger draggingFinger;

    /// <summary>
    /// Holds whatever filter was installed before OnEnable so OnDisable can put it back; it is
    /// static, so all instances share it.
    /// </summary>
    private static FingerGestures.GlobalTouchFilterDelegate m_oldGlobalTouchFilter;

    void OnEnable()
    {
        m_oldGlobalTouchFilter = FingerGestures.GlobalTouchFilter;
        FingerGestures.GlobalTouchFilter = FingerGesturesGlobalFilter;
    }

    void OnDisable()
    {
        FingerGestures.GlobalTouchFilter = m_oldGlobalTouchFilter;
        if (Dragging)
        {
            Dragging = false;
        }
    }

    bool FingerGesturesGlobalFilter(int fingerIndex, Vector2 position)
    {
        RaycastHit hit;
        // Touches that hit nothing, or hit any collider other than dragRange, are rejected, so
        // drags can only start on dragRange.
        bool isHit = UICamera.Raycast(position, out hit);
        if (isHit && hit.transform == dragRange.transform)
        {
            return true;
        }

        return false;
    }
    
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDrag(DragGesture gesture)
    {
        HandleDrag(gesture);
    }

    public bool Dragging
    {
        get { return this.dragging; }
        private set
        {
            if (this.dragging != value)
            {
                this.dragging = value;
            }
        }
    }

    void HandleDrag(DragGesture gesture)
    {
        if (!enabled)
        {
            return;
        }

        if (!PreviewStage.Instance.IsVisible)
        {
            return;
        }

        if (gesture.Phase == ContinuousGesturePhase.Started)
        {
            Dragging = true;
            // Only the first finger of the starting gesture is remembered; later phases must come
            // from that same finger.
            draggingFinger = gesture.Fingers[0];
        }
        else if (Dragging)
        {
            if (gesture.Fingers[0] != draggingFinger)
            {
                // Updates from a different finger are ignored without ending the current drag.
                return;
            }

            if (gesture.Phase == ContinuousGesturePhase.Updated)
            {
                if (!PreviewStage.Instance.IsVisible)
                {
                    return;
                }

                Vector2 deltaMove = gesture.DeltaMove;
                float dx = deltaMove.x;
                // Horizontal moves under one pixel are skipped.
                if (Mathf.Abs(dx) < 1)
                {
                    return;
                }
                float width = Screen.width;
                // The angle scales with the fraction of screen width moved. With the default 12 on
                // a 1920-wide screen, dx 160 gives 12 × 160 / 1920 = 1, sent as -1, so dragging
                // right rotates negatively.
                float angle = anglePerScreenWidth * dx / width;

                PreviewStage.Instance.Rotate(-angle);
            }
            else
            {
                Dragging = false;
            }
        }
    }
}
