/*
 * Tracks the runtime progress of one mission requirement. It builds a TriggerHandler for each
 * parsed trigger, registers itself as their host, and keeps the counted variables in its own
 * VarPool. StartListen and StopListen subscribe and unsubscribe the triggers and the pool together
 * on a GameEventMgr. Check compares the tracked variable with its target, and on first success it
 * pins the value to the target, marks completion and notifies the host. SetHost must be called
 * before Check can succeed, since completion calls the host.
 */
using com.belnera.smash.proto;
using System.Collections.Generic;
using System.Text;

public class RequirementHandler
{
    private PropertyVarInfo m_varInfo;
    private List<TriggerHandler> m_triggerHandlers;
	private VarPool m_varPool;
	private bool m_isCompleted;

    private IRequirementHost m_host;

    public RequirementHandler(PropertyRequirement requirement)
    {
        m_varInfo = requirement.varInfo;

		// [Create handle for trigger]
		m_triggerHandlers = new List<TriggerHandler>();
		foreach (var trigger in requirement.triggers)
		{
			TriggerHandler handler = new TriggerHandler(trigger);
            handler.SetHost(this);
            m_triggerHandlers.Add(handler);
		}

        m_varPool = new VarPool();
        m_isCompleted = false;
    }

    public void SetHost(IRequirementHost host)
    {
        m_host = host;
    }

	public bool IsCompleted()
    {
        return m_isCompleted;
    }

    public void Check()
	{
        // Once the requirement is completed, further checks return at once, so the host is
        // notified only once unless SetProgress clears the flag.
        if (m_isCompleted)
            return;

        string varName = m_varInfo.varName;
        int varRequired = m_varInfo.varRequired;
        int value = GetValue(varName);
        if (value >= varRequired)
        {
            // Any overshoot is trimmed: with a target of 10 and a value of 13, the pool is set
            // back to 10 before completion.
            SetValue(varName, varRequired);
            m_isCompleted = true;
            m_host.NotifiedRequirementsAchieved(this);
        }
	}

    public void StartListen(GameEventMgr eventPool)
	{
		foreach (var trigger in m_triggerHandlers)
		{
			trigger.StartListen(eventPool);
		}

        m_varPool.StartListen(eventPool);
    }

    public void StopListen(GameEventMgr eventPool)
	{
		foreach (var trigger in m_triggerHandlers)
		{
			trigger.StopListen(eventPool);
		}

        m_varPool.StopListen(eventPool);
    }

    public void ChangeValue(string varName, int changedValue)
    {
        m_varPool.Change(varName, changedValue);
    }

    public void SetValue(string varName, int value)
    {
        m_varPool.Set(varName, value);
    }

    public int GetValue(string varName)
    {
        return m_varPool.Get(varName);
    }

    public int GetRequiredValue()
    {
        return m_varInfo.varRequired;
    }

    public void SetProgressValue(int value)
    {
        // 规范值限定在varRequired内
        value = ClampValue(value);
        SetValue(m_varInfo.varName, value);
    }

    public int GetProgressValue()
    {
        int value = GetValue(m_varInfo.varName);
        // 规范值限定在varRequired内
        value = ClampValue(value);
        return value;
    }

    private int ClampValue(int value)
    {
        // Only the upper bound is clamped: with a target of 10, 15 becomes 10, while -2 stays -2.
        if (value > m_varInfo.varRequired)
            value = m_varInfo.varRequired;
        return value;
    }

    public PropertyVarInfo GetVarInfo()
    {
        return m_varInfo;
    }

    public VarPool GetVarPool()
    {
        return m_varPool;
    }

    /// <summary>
    /// Pairs the pool's data with the completion flag, and SetProgress restores both from the same
    /// record.
    /// </summary>
    public RequirementProgressData GetProgress()
    {
        return new RequirementProgressData
        {
            varPool = m_varPool.GetData(),
            isCompleted = m_isCompleted
        };
    }

    public void SetProgress(RequirementProgressData progress)
    {
        m_varPool.SetData(progress.varPool);
        // The flag is restored exactly as given and is not recomputed from the pool values.
        m_isCompleted = progress.isCompleted;
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("[requirement] ");
        sb.Append("varName:");
        sb.Append(m_varInfo.varName);
        sb.Append(" ");
        sb.Append(GetProgressValue());
        sb.Append("/");
        sb.Append(m_varInfo.varRequired);
        sb.Append(" varPool:");
        sb.Append(m_varPool.ToString());
        sb.Append(", isCompleted:");
        sb.Append(m_isCompleted);
        return sb.ToString();
    }

    public void DebugComplete()
    {
        // Completes the requirement without notifying the host, unlike Check.
        m_varPool.Set(m_varInfo.varName, m_varInfo.varRequired);
        m_isCompleted = true;
    }
}
