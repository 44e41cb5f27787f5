/*
 * Binds one PropertyTrigger to a RequirementHandler host and applies the trigger's operation when
 * its game event fires. StartListen subscribes OnTrigEvent to the one GameEventMgr event matching
 * the operation's eventType, and StopListen removes that subscription; a flag prevents double
 * subscription. On each event, every trigger condition is tested through ConditionHandler against
 * the host and the event arguments. If all pass, the operand value and target variable are
 * resolved and the host's value is added to, set or checked. SetHost must be called before any
 * event arrives, because the whole handling path reads the host.
 */
using System.Collections.Generic;
using UnityEngine;

public class TriggerHandler
{
    private PropertyTrigger m_trigger;
    private RequirementHandler m_host;
    /// <summary>
    /// StartListen sets this and StopListen clears it. It records only that a subscription was
    /// attempted, not which pool received it, so StopListen must be given the same GameEventMgr.
    /// </summary>
    private bool m_hasStartListen;

    public TriggerHandler(PropertyTrigger trigger)
    {
        m_trigger = trigger;
        m_hasStartListen = false;
    }

    /// <summary>
    /// Must run before StartListen delivers any event, since OnTrigEvent, Log and ParseOpVar all
    /// dereference m_host.
    /// </summary>
    public void SetHost(RequirementHandler host)
    {
        m_host = host;
    }

    public void OnTrigEvent(GameEvent eventType, object args)
    {
        PropertyOperation op = m_trigger.operation;
        List<PropertyCondition> conditions = m_trigger.conditions;

        // Events other than the configured one return here, so the handler stays inert if it is
        // ever attached to a different event.
        if (eventType != m_trigger.operation.eventType)
        {
            return;
        }

        // All conditions must pass. The first failure returns with no change, and an empty list
        // lets the operation run unconditionally.
        foreach (PropertyCondition condition in conditions)
        {
            if (!ConditionHandler.Check(condition, m_host, args))
            {
                return;
            }
        }

        // The value is parsed from the event arguments for every op type, even Check, which never
        // uses it.
        int value = ConditionHandler.ParseOpValue(args, op.opValue);
        string varName = ParseOpVar(op.opVar);

        // Op types without a case here fall through without changing or logging anything, such as
        // None from an empty or unparsable config string.
        switch (op.opType)
        {
            case OperationType.Add:
                m_host.ChangeValue(varName, value);
                Log(eventType);
                break;
            case OperationType.Set:
                m_host.SetValue(varName, value);
                Log(eventType);
                break;
            case OperationType.Check:
                Log(eventType);
                m_host.Check();
                break;
            // AddCheck applies the change first, so the host's Check runs after the update.
            case OperationType.AddCheck:
                m_host.ChangeValue(varName, value);
                Log(eventType);
                m_host.Check();
                 break;
        }
    }

    /// <summary>
    /// Returns at once if already listening. An eventType outside the listed cases, such as
    /// Invalid, subscribes nothing but still sets the flag, so its warning appears once until
    /// StopListen.
    /// </summary>
    public void StartListen(GameEventMgr eventPool)
    {
        if (m_hasStartListen)
        {
            return;
        }

        PropertyOperation op = m_trigger.operation;
        GameEvent eventType = op.eventType;

        switch (eventType)
        {
            case GameEvent.PerfectBlock:
                eventPool.OnPerfectBlock += OnTrigEvent;
                break;
            case GameEvent.PerfectDeflect:
                eventPool.OnPerfectDeflect += OnTrigEvent;
                break;
            case GameEvent.PerfectDodge:
                eventPool.OnPerfectDodge += OnTrigEvent;
                break;
            case GameEvent.BonusAttack:
                eventPool.OnBonusAttack += OnTrigEvent;
                break;
            case GameEvent.SpecialWhenNotStun:
                eventPool.OnSpecialWhenNotStun += OnTrigEvent;
                break;
            case GameEvent.SpecialCounterSpecial:
                eventPool.OnSpecialCounterSpecial += OnTrigEvent;
                break;
            case GameEvent.PerfectBlockSpecial:
                eventPool.OnPerfectBlockSpecial += OnTrigEvent;
                break;
            case GameEvent.PerfectDodgeSpecial:
                eventPool.OnPerfectDodgeSpecial += OnTrigEvent;
                break;
            case GameEvent.EnterFight:
                eventPool.OnEnterFight += OnTrigEvent;
                break;
            case GameEvent.ExitFight:
                eventPool.OnExitFight += OnTrigEvent;
                break;
            case GameEvent.FightWin:
                eventPool.OnFightWin += OnTrigEvent;
                break;
            case GameEvent.FightLose:
                eventPool.OnFightLose += OnTrigEvent;
                break;
            case GameEvent.FightOver:
                eventPool.OnFightOver += OnTrigEvent;
                break;
            case GameEvent.MissionComplete:
                eventPool.OnMissionComplete += OnTrigEvent;
                break;
            case GameEvent.SellItem:
                eventPool.OnItemSelled += OnTrigEvent;
                break;
            case GameEvent.UseItem:
                eventPool.OnItemUsed += OnTrigEvent;
                break;
            case GameEvent.BuyItem:
                eventPool.OnItemBuy += OnTrigEvent;
                break;
            case GameEvent.LeaderboardJockeyGlobalScoreRankChanged:
                eventPool.OnLeaderboardJockeyGlobalScoreRankChanged += OnTrigEvent;
                break;
            default:
                CLog.LogWarning("TriggerHandler.StartListen() haven't start listen eventType: " + eventType);
                break;
        }

        m_hasStartListen = true;
    }

    /// <summary>
    /// Mirrors StartListen event by event. Each case must remove exactly the delegate StartListen
    /// added, so both switches have to change together when an event is added.
    /// </summary>
    public void StopListen(GameEventMgr eventPool)
    {
        if (!m_hasStartListen)
        {
            return;
        }

        PropertyOperation op = m_trigger.operation;
        GameEvent eventType = op.eventType;

        switch (eventType)
        {
            case GameEvent.PerfectBlock:
                eventPool.OnPerfectBlock -= OnTrigEvent;
                break;
            case GameEvent.PerfectDeflect:
                eventPool.OnPerfectDeflect -= OnTrigEvent;
                break;
            case GameEvent.PerfectDodge:
                eventPool.OnPerfectDodge -= OnTrigEvent;
                break;
            case GameEvent.BonusAttack:
                eventPool.OnBonusAttack -= OnTrigEvent;
                break;
            case GameEvent.SpecialWhenNotStun:
                eventPool.OnSpecialWhenNotStun -= OnTrigEvent;
                break;
            case GameEvent.SpecialCounterSpecial:
                eventPool.OnSpecialCounterSpecial -= OnTrigEvent;
                break;
            case GameEvent.PerfectBlockSpecial:
                eventPool.OnPerfectBlockSpecial -= OnTrigEvent;
                break;
            case GameEvent.PerfectDodgeSpecial:
                eventPool.OnPerfectDodgeSpecial -= OnTrigEvent;
                break;
            case GameEvent.EnterFight:
                eventPool.OnEnterFight -= OnTrigEvent;
                break;
            case GameEvent.ExitFight:
                eventPool.OnExitFight -= OnTrigEvent;
                break;
            case GameEvent.FightWin:
                eventPool.OnFightWin -= OnTrigEvent;
                break;
            case GameEvent.FightLose:
                eventPool.OnFightLose -= OnTrigEvent;
                break;
            case GameEvent.FightOver:
                eventPool.OnFightOver -= OnTrigEvent;
                break;
            case GameEvent.MissionComplete:
                eventPool.OnMissionComplete -= OnTrigEvent;
                break;
            case GameEvent.SellItem:
                eventPool.OnItemSelled -= OnTrigEvent;
                break;
            case GameEvent.UseItem:
                eventPool.OnItemUsed -= OnTrigEvent;
                break;
            case GameEvent.BuyItem:
                eventPool.OnItemBuy -= OnTrigEvent;
                break;
            case GameEvent.LeaderboardJockeyGlobalScoreRankChanged:
                eventPool.OnLeaderboardJockeyGlobalScoreRankChanged -= OnTrigEvent;
                break;
            default:
                CLog.LogWarning("TriggerHandler.StopListen() haven't stop listen eventType: " + eventType);
                break;
        }

        m_hasStartListen = false;
    }

    /// <summary>
    /// Builds and writes the message only when Debug.isDebugBuild is true, so release builds skip
    /// the string concatenation.
    /// </summary>
    private void Log(GameEvent eventType)
    {
        if (Debug.isDebugBuild)
        {
            CLog.Log("OnTrigEvent: eventType=" + eventType + ", " + m_host.ToString());
        }
    }

    /// <summary>
    /// Resolves which host variable an operation targets. An empty opVar, or a name the host's
    /// VarPool doesn't contain, falls back to the host's own varName. For example, an Add with
    /// opVar "" goes to the host variable, while a name present in the pool redirects it there.
    /// </summary>
    private string ParseOpVar(string varNameStr)
    {
        PropertyVarInfo varInfo = m_host.GetVarInfo();
        VarPool pool = m_host.GetVarPool();

        string varName = varInfo.varName;

        if (string.IsNullOrEmpty(varNameStr))
        {
            return varName;
        }

        if (!pool.Contains(varNameStr))
        {
            return varName;
        }

        return varNameStr;
    }
}
