using System;
using UnityEngine;

/// <summary>
/// Scrolls the draggable panel above it until a given child sits in the middle of the panel's clip
/// area, along the axes the panel may move on; onFinished runs on arrival.
/// </summary>
public class ControlObjInCenter : MonoBehaviour
{
    public float springStrength = 8f;

    public Action onFinished;

    private Transform m_targetTransform;
    private UIDraggablePanel m_drag;

    /// <summary>
    /// The child the panel is, or is going to be, centered on.
    /// </summary>
    public Transform TargtTransform
    {
        get { return m_targetTransform; }
        set { m_targetTransform = value; }
    }

    public void Recenter(Transform target)
    {
        Recenter(target, false);
    }

    public void Recenter(Transform target, bool immediately)
    {
        if (target == null)
        {
            return;
        }

        if (m_drag == null)
        {
            m_drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
            if (m_drag == null)
            {
                CLog.LogWarning(GetType() + " requires a UIDraggablePanel above " + name);
                return;
            }
        }

        m_targetTransform = target;

        UIPanel panel = m_drag.GetComponent<UIPanel>();
        Transform dt = m_drag.transform;

        // The clip area's center, in the panel's local space.
        Vector4 clip = panel != null ? panel.clipRange : Vector4.zero;
        Vector3 center = dt.localPosition;
        center.x += clip.x;
        center.y += clip.y;
        if (dt.parent != null)
        {
            center = dt.parent.TransformPoint(center);
        }

        Vector3 offset = dt.InverseTransformPoint(target.position) - dt.InverseTransformPoint(center);
        if (m_drag.scale.x == 0f) offset.x = 0f;
        if (m_drag.scale.y == 0f) offset.y = 0f;
        if (m_drag.scale.z == 0f) offset.z = 0f;

        Vector3 destination = dt.localPosition - offset;

        if (immediately)
        {
            SpringPanel spring = m_drag.GetComponent<SpringPanel>();
            if (spring != null)
            {
                spring.enabled = false;
            }

            m_drag.MoveRelative(destination - dt.localPosition);
            OnSpringFinished();
            return;
        }

        SpringPanel.Begin(m_drag.gameObject, destination, springStrength).onFinished = OnSpringFinished;
    }

    void OnSpringFinished()
    {
        if (onFinished != null)
        {
            onFinished();
        }
    }
}
