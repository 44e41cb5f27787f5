/*
 * Tracks one applied buff between a caster and a target: its timing, stack count, scale, extra
 * value and tint. BuffMgr creates each instance and drives it. It calls OnEntry when the buff is
 * added, Stack and Refresh when the same prototype is applied again, UpdateBuff every frame,
 * OnEvent for fight events, FilterDamage when damage is taken, and OnExit when the buff is
 * removed. Each hook turns prototype effect lists into event arrays through
 * AbilityHelper.ApplyEffects, and the manager dispatches those arrays. Expiry is only flagged
 * here; the manager removes flagged buffs on its next update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 描述：buff实例
public class BuffInstance
{
    // 成员
    private int m_id; // id
    private BuffPrototype m_prototype; // 原型
    private FightRuntimeInfo m_caster; // 释放者
    private FightRuntimeInfo m_target; // 目标
    private float m_scale = 1f;             // 该buff的倍率
    private bool m_expired = false; // 是否已过期
    private float m_startTime = 0; // 开始时间
    /// <summary>
    /// Advances only in whole multiples of the prototype interval, so a leftover fraction of an
    /// interval carries over into the next update.
    /// </summary>
    private float m_lastUpdateTime = 0; // 上次更新时间（上次update仍有剩余时间，本次需要扣除相应间隔时间）
    private int m_stackCount = 1; // 堆叠层数
    /// <summary>
    /// Picks the clock used by Now: unscaled real time since startup, or scaled game time.
    /// </summary>
    private bool m_useRealTime; // 使用真实时间
    /// <summary>
    /// Tint component that ApplyColor added to the target's object; RestoreColor destroys it and
    /// sets this back to null.
    /// </summary>
    private EffectColor m_effectColor; // 染色
    private int m_extValue; // 额外值

    // 属性
    public int Id
    {
        get { return m_id; }
    }
    public BuffPrototype Prototype
    {
        get { return m_prototype; }
    }
    public FightRuntimeInfo Caster
    {
        get { return m_caster; }
    }
    public FightRuntimeInfo Target
    {
        get { return m_target; }
    }
    /// <summary>
    /// Returns float.MaxValue for DURATION_FOREVER and never goes below zero. Example: duration 10
    /// and started 4 seconds ago gives 6; started 12 seconds ago gives 0.
    /// </summary>
    public float RemainingTime
    {
        get
        {
            float duration = m_prototype.duration;
            if (duration == BuffPrototype.DURATION_FOREVER)
            {
                return float.MaxValue;
            }
            else
            {
                float now = Now;
                float currentTime = now - m_startTime;
                if (duration <= currentTime)
                {
                    return 0f;
                }
                else
                {
                    return duration - currentTime;
                }
            }
        }
    }
    public float StartTime
    {
        get { return m_startTime; }
    }
    public float UpdateTime
    {
        get { return m_lastUpdateTime; }
    }
    public int StackCount
    {
        get { return m_stackCount; }
    }
    public bool Expired
    {
        get { return m_expired; }
    }
    public float Scale
    {
        get { return m_scale; }
    }
    public void SetExpired() { m_expired = true; }
    public int ExtValue
    {
        get { return m_extValue; }
        set { m_extValue = value; }
    }

    // 构造函数
    public BuffInstance(int id, BuffPrototype prototype, FightRuntimeInfo caster, FightRuntimeInfo target, float scale, bool useRealTime)
    {
        m_id = id;
        m_prototype = prototype;
        m_caster = caster;
        m_target = target;
        m_scale = scale;
        m_useRealTime = useRealTime;

        m_startTime = Now;
        m_lastUpdateTime = m_startTime;
        m_stackCount = 1;

        m_extValue = prototype.extValue;
    }

    /// <summary>
    /// Rebuilds a buff from stored state; the start and update times must come from the same clock
    /// that useRealTime selects.
    /// </summary>
    public BuffInstance(int id, BuffPrototype prototype, FightRuntimeInfo caster, FightRuntimeInfo target
        , float scale, bool useRealTime, float startTime, float updateTime, int stack, int extValue)
    {
        m_id = id;
        m_prototype = prototype;
        m_caster = caster;
        m_target = target;
        m_scale = scale;
        m_useRealTime = useRealTime;

        m_startTime = startTime;
        m_lastUpdateTime = updateTime;
        m_stackCount = stack;

        m_extValue = extValue;
    }

    private float Now
    {
        get
        {
            if (m_useRealTime)
            {
                return Time.realtimeSinceStartup;
            }
            else
            {
                return Time.time;
            }
        }
    }

    // 刷新
    public void Refresh()
    {
        m_startTime = Now;
    }

    // 堆叠
    public void Stack(float scale, ref BaseEventArgs[] events)
    {
        // 先处理当前Buff的退出效果
        List<BaseEventArgs> eventList = new List<BaseEventArgs>();
        BaseEventArgs[] collectEvents = OnExit();
        if (collectEvents != null)
        {
            eventList.AddRange(collectEvents);
        }

        // 再堆叠层数+1
        if (m_stackCount < m_prototype.stackMax)
        {
            m_stackCount++;
        }
        m_scale = scale;

        // 重置额外值为初始值
        m_extValue = m_prototype.extValue;

        // 触发进入效果
        collectEvents = OnEntry();
        if (collectEvents != null)
        {
            eventList.AddRange(collectEvents);
        }

        // 返回值
        events = eventList.Count > 0 ? eventList.ToArray() : null;
    }

    // 更新状态（用于读档）
    public void Update(float startTime, float updateTime, int stack, int extValue)
    {
        m_startTime = startTime;
        m_lastUpdateTime = updateTime;
        m_stackCount = stack;

        m_extValue = extValue;
    }

    /// <summary>
    /// Reports the change to the manager's onBuffChange listeners. Going to zero or below marks the
    /// buff expired; it is removed on the manager's next UpdateBuffs.
    /// </summary>
    public void ModifyExtValue(int changeValue)
    {
        m_extValue += changeValue;
        BuffMgr.Instance.NotifyBuffChange(this);

        // 如果被"吸收"完了，就设置为到期
        if (m_extValue <= 0)
        {
            SetExpired();
        }
    }

    // 进入Buff
    public BaseEventArgs[] OnEntry()
    {
        ApplyColor();

        if (m_prototype.effectsEntry.Length == 0)
        {
            return null;
        }

        AbilityEffect[] persistentEffects = FilterPersistentEffects(m_prototype.effectsEntry);
        if (persistentEffects.Length == 0)
        {
            return null;
        }

        return AbilityHelper.ApplyEffects(m_caster, m_target, m_prototype, persistentEffects, m_stackCount, m_scale);
    }

    public BaseEventArgs[] OnExit()
    {
        RestoreColor();

        if (m_prototype.effectsExit.Length == 0)
        {
            return null;
        }

        return AbilityHelper.ApplyEffects(m_caster, m_target, m_prototype, m_prototype.effectsExit, m_stackCount, m_scale);
    }

    /// <summary>
    /// Fires all elapsed ticks in one call by multiplying the stack count. Example: 2 stacks and 3
    /// elapsed intervals passes 6.
    /// </summary>
    private BaseEventArgs[] OnInterval(int intervalCount)
    {
        if (m_prototype.effectsInterval.Length == 0)
        {
            return null;
        }

        return AbilityHelper.ApplyEffects(m_caster, m_target, m_prototype, m_prototype.effectsInterval, m_stackCount * intervalCount, m_scale);
    }

    /// <summary>
    /// Returns null only when the prototype defines no events. Otherwise it returns an array,
    /// possibly empty, holding the results of every matching entry that passed its chance roll.
    /// </summary>
    public BaseEventArgs[] OnEvent(BuffPrototype.EventType et)
    {
        if (m_prototype.events.Length == 0)
        {
            return null;
        }

        List<BaseEventArgs> argsList = new List<BaseEventArgs>();
        foreach (BuffPrototype.EventEffects ev in m_prototype.events)
        {
            if (ev.eventType != et)
            {
                continue;
            }
            if (ev.effects.Length == 0)
            {
                continue;
            }
            // Random.Range over integers excludes 100, so the roll is 0 to 99; a chance of 30
            // succeeds on rolls 0 to 29. A chance of 100 or more skips the roll.
            if (ev.chance < 100)
            {
                if (UnityEngine.Random.Range(0, 100) >= ev.chance)
                {
                    continue;
                }
            }

            BaseEventArgs[] args = AbilityHelper.ApplyEffects(m_caster, m_target, m_prototype, ev.effects, m_stackCount, m_scale);
            if (args == null || args.Length == 0)
            {
                continue;
            }
            argsList.AddRange(args);
        }

        return argsList.ToArray();
    }



    /// <summary>
    /// Runs each matching damage filter in order, and each filter reduces the output of the one
    /// before it. It produces no event array; its only outputs are newDamageValue and side effects
    /// on the extra value.
    /// </summary>
    public BaseEventArgs[] FilterDamage(FightRuntimeInfo caster, float damageValue, DamageType damageType, out float newDamageValue)
    {
        newDamageValue = damageValue;

        if (m_prototype.filters == null || m_prototype.filters.Length == 0)
        {
            return null;
        }

        foreach (BuffPrototype.FilterCfg f in m_prototype.filters)
        {
            if (f.type != BuffPrototype.FilterType.Damage)
            {
                continue;
            }
            if (f.damageType != damageType)
            {
                continue;
            }
            if (f.chance < 100)
            {
                if (UnityEngine.Random.Range(0, 100) >= f.chance)
                {
                    continue;
                }
            }

            switch (f.method)
            {
                case BuffPrototype.FilterMethod.All:
                    newDamageValue = 0;
                    break;

                case BuffPrototype.FilterMethod.Fixed:
                    // Subtracts the filter's raw value, not scaled by m_scale or stack count, and
                    // clamps the result at zero.
                    newDamageValue = newDamageValue - f.value;
                    if (newDamageValue < 0)
                    {
                        newDamageValue = 0;
                    }
                    break;

                case BuffPrototype.FilterMethod.ExtValue:
                    // Absorbs damage from the extra value. Example: extValue 50 and damage 80
                    // absorbs 50, drops extValue to 0 (which expires the buff) and leaves 30
                    // damage. Damage 20.4 against 50 removes a rounded 20 from the pool and leaves
                    // 0 damage.
                    float rdv = Mathf.Min(m_extValue, newDamageValue); // 当前RealDamageValue
                    ModifyExtValue(-Mathf.RoundToInt(rdv));
                    newDamageValue = newDamageValue - rdv;
                    break;

                default:
                    break;
            }

            // Once damage is fully absorbed, later filters are skipped, so they neither roll nor
            // consume extra value.
            if (newDamageValue <= 0)
            {
                break;
            }
        }

        return null;
    }

    // 更新buff
    public BaseEventArgs[] UpdateBuff()
    {
        BaseEventArgs[] baseEventArgs = null;

        // 处理间隔
        float now = Now;
        float duration = m_prototype.duration;
        float interval = m_prototype.interval;
        // A duration of 0 or an interval of 0 disables ticking.
        if (duration != 0 && interval > 0)
        {
            // For a finite duration, ticks are counted only up to half an interval past the end.
            // Example: duration 10, interval 3, start 0, now 12 gives an update time of 11.5 and 3
            // ticks, and m_lastUpdateTime moves to 9.
            float updateT = duration < 0 ? now : Mathf.Min(now, m_startTime + duration + interval / 2f);
            float passedTime = updateT - m_lastUpdateTime;
            int intervalCount = Mathf.FloorToInt(passedTime / interval);
            if (intervalCount >= 1)
            {
                m_lastUpdateTime += intervalCount * interval; // 这样不直接用当前帧时间而是间隔整数倍
                baseEventArgs = OnInterval(intervalCount);
            }
        }

        // 处理持续时间
        if (duration != BuffPrototype.DURATION_FOREVER)
        {
            float currentTime = now - m_startTime;
            if (duration <= currentTime)
            {
                m_expired = true;
            }
        }

        return baseEventArgs;
    }

    public override string ToString()
    {
        return string.Format("BuffInstance[Id={0}, Prototype={1}]", Id, m_prototype.buffName);
    }

    /// <summary>
    /// Skips the tint for the default colour or a target without a controller; otherwise adds a new
    /// EffectColor component to the target's object.
    /// </summary>
    private void ApplyColor()
    {
        if (m_prototype.color == BuffPrototype.DEFAULT_COLOR)
        {
            return;
        }

        if (null == m_target || null == m_target.controller)
        {
            return;
        }

        EffectColor ec = m_target.controller.gameObject.AddComponent<EffectColor>();
        ec.color = m_prototype.color;
        m_effectColor = ec;
    }

    private void RestoreColor()
    {
        if (null == m_effectColor)
        {
            return;
        }

        UnityEngine.Object.DestroyImmediate(m_effectColor);
        m_effectColor = null;
    }

    /// <summary>
    /// Used when a buff is cleared without exit effects, so the tint is still removed.
    /// </summary>
    public void OnRemovedWithoutExit()
    {
        RestoreColor();
    }

    /// <summary>
    /// Drops Property effects whose value1 counts as a persistent property, as well as AddBuff and
    /// DelBuff effects. All other effects are kept in their original order.
    /// </summary>
    public static AbilityEffect[] FilterPersistentEffects(AbilityEffect[] effects)
    {
        List<AbilityEffect> filteredList = new List<AbilityEffect>();
        foreach (AbilityEffect e in effects)
        {
            if (e.type == AbilityEffectType.Property)
            {
                if (MonsterProperties.IsPersistentProperty(e.value1))
                {
                    // 持续类的不能作为Buff生效
                    continue;
                }
            }
            else if (e.type == AbilityEffectType.AddBuff || e.type == AbilityEffectType.DelBuff)
            {
                continue;
            }

            filteredList.Add(e);
        }

        return filteredList.ToArray();
    }

}
