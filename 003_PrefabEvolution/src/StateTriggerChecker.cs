/*
 * Base component that ties a UI element to a ClientStateMachine trigger. Subclasses call Check,
 * which asks the state machine whether the trigger is currently allowed (None always is). Only
 * when that answer changes does it fade target to full or quarter alpha over 0.3 s. Because
 * m_active starts true, the first inactive result triggers a fade.
 */
using UnityEngine;

public class StateTriggerChecker : MonoBehaviour
{
    private const float ACTIVE_ICON_ALPHA = 1f;
    private const float INACTIVE_ICON_ALPHA = 0.25f;
    private const float ICON_ALPHA_SWITCH_DURATION = 0.3f;

    public ClientStateMachine.Trigger trigger = ClientStateMachine.Trigger.None;
    public GameObject target = null;

    private bool m_active = true;
    public bool isActive { get { return m_active; } }

    protected bool Check()
    {
        bool active = CheckForTrigger();
        if (active != m_active)
        {
            m_active = active;

            UpdateTarget();
        }

        return m_active;
    }

    private bool CheckForTrigger()
    {
        if (trigger == ClientStateMachine.Trigger.None)
            return true;

        return ClientStateMachine.Instance.Can(trigger);
    }

    private void UpdateTarget()
    {
        if (target == null)
            return;

        float alpha = m_active ? ACTIVE_ICON_ALPHA : INACTIVE_ICON_ALPHA;
        TweenAlpha tw = TweenAlpha.Begin(target, ICON_ALPHA_SWITCH_DURATION, alpha);
        tw.method = UITweener.Method.EaseOut;
    }
}
