/*
 * Owns every live BuffInstance in one list and runs it from a single persistent MonoBehaviour.
 * AddBuff either stacks onto a matching unexpired buff on the same target or creates a new
 * instance and runs its entry effects. Each frame, UpdateBuffs ticks every buff and then removes
 * the ones flagged as expired, running their exit effects. Fight events from FightMgr and damage
 * passed to FilterDamage are routed to the buffs on the relevant target. Every BaseEventArgs a
 * buff produces goes to onEvent subscribers, and lifecycle changes are announced through the
 * onBuff* events.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BuffMgr : MonoBehaviour
{
    // 常量
    public const int INVALID_BUFF_ID = 0;
    private const float GUI_AREA_LEFT = 20f;
    private const float GUI_AREA_TOP = 20f;
    private const float GUI_AREA_ROW_HEIGHT = 25f;
    private const float GUI_AREA_ROW_WIDTH = 500f;

    public delegate void EventHandler(BuffInstance instance, BaseEventArgs args);
    public event Action<BuffInstance> onBuffEntry;
    public event Action<BuffInstance> onBuffChange;
    public event Action<BuffInstance> onBuffExit;
    public event Action<FightRuntimeInfo> onBuffCleared;
    public event EventHandler onEvent;

    // 单实例
    private static BuffMgr s_instance;
    /// <summary>
    /// Created on first access as a new GameObject parented under GameCore's transform; Awake also
    /// registers the instance.
    /// </summary>
    public static BuffMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = CreateInstance();
            }

            return s_instance;
        }
    }

    // 创建实例
    private static BuffMgr CreateInstance()
    {
        GameObject fmObj = new GameObject(typeof(BuffMgr).Name);
        fmObj.transform.parent = GameCore.Instance.transform;
        BuffMgr bm = fmObj.AddComponent<BuffMgr>();
        return bm;
    }

    // buff列表
    private List<BuffInstance> m_buffList = new List<BuffInstance>();
    public BuffInstance[] Buffs { get { return m_buffList.ToArray(); } }

    // buffSID
    private int m_buffSID = 1;

    // Unity
    private void Awake()
    {
        s_instance = this;

        // Keeps the manager and its buff list alive across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        // Runs in Start, so fight events reach buffs only after this component has started.
        FightMgr.Instance.onFightEvent += HandleFightEvent;
    }

    private void Update()
    {
        UpdateBuffs();
    }

    // 获取新的buff id
    private int NewBuffId()
    {
        // Steps by 2 from 1, so generated ids are odd: 3, 5, 7 and so on.
        m_buffSID += 2;
        return m_buffSID;
    }

    // 批量施加buff
    public int AddBuffs(IEnumerable<BuffPrototype> prototypes, FightRuntimeInfo caster, FightRuntimeInfo target)
    {
        return AddBuffs(prototypes, caster, target, 1.0f);
    }

    /// <summary>
    /// Returns how many prototypes yielded a valid id; a stacked buff counts too, since it returns
    /// the existing id.
    /// </summary>
    public int AddBuffs(IEnumerable<BuffPrototype> prototypes, FightRuntimeInfo caster, FightRuntimeInfo target, float scale)
    {
        if (prototypes == null)
        {
            return 0;
        }

        int count = 0;
        foreach (BuffPrototype bp in prototypes)
        {
            if (null == bp)
            {
                continue;
            }

            int buffId = AddBuff(bp, caster, target, scale);
            if (INVALID_BUFF_ID == buffId)
            {
                continue;
            }
            ++count;
        }

        return count;
    }

    // 批量施加Buff
    public void AddBuffs(List<BuffPrototype> prototypes, FightRuntimeInfo caster, FightRuntimeInfo target)
    {
        foreach (BuffPrototype bp in prototypes)
        {
            if (null == bp)
            {
                continue;
            }

            AddBuff(bp, caster, target);
        }
    }

    // 施加buff
    public int AddBuff(BuffPrototype prototype, FightRuntimeInfo caster, FightRuntimeInfo target)
    {
        return AddBuff(prototype, caster, target, 1.0f);
    }

    public int AddBuff(BuffPrototype prototype, FightRuntimeInfo caster, FightRuntimeInfo target, float scale)
    {
        // Passing id 0 selects a fresh, stackable application; the two time arguments are ignored
        // on that path.
        return AddBuff(prototype, caster, target, scale, 0, Time.time, Time.time, 0);
    }
    public int AddBuff(BuffPrototype prototype, FightRuntimeInfo caster, FightRuntimeInfo target
        , int id, float startTime, float updateTime, int stack, int extValue)
    {
        return AddBuff(prototype, caster, target, 1.0f, id, startTime, updateTime, stack, extValue);
    }

    public int AddBuff(BuffPrototype prototype, FightRuntimeInfo caster, FightRuntimeInfo target, float scale
        , int id, float startTime, float updateTime, int stack)
    {
        if (null == prototype)
        {
            return INVALID_BUFF_ID;
        }

        return AddBuff(prototype, caster, target, scale, id, startTime, updateTime, stack, prototype.extValue);
    }

    public int AddBuff(BuffInstance copyFrom, FightRuntimeInfo caster, FightRuntimeInfo target)
    {
        // Gets a new nonzero id, so the copy never stacks. It is built with useRealTime true and
        // the copied start and update times, which are read as real-time values.
        return AddBuff(copyFrom.Prototype, caster, target, copyFrom.Scale, NewBuffId(), copyFrom.StartTime, copyFrom.UpdateTime, copyFrom.StackCount, copyFrom.ExtValue);
    }

    /// <summary>
    /// Main entry point for adding a buff. A null prototype, caster or target returns
    /// INVALID_BUFF_ID. A nonzero id marks restored state: it skips stacking and uses the given
    /// times, stack and extra value.
    /// </summary>
    public int AddBuff(BuffPrototype prototype, FightRuntimeInfo caster, FightRuntimeInfo target, float scale
        , int id, float startTime, float updateTime, int stack, int extValue)
    {
        // 检查
        if (null == prototype)
        {
            return INVALID_BUFF_ID;
        }

        if (caster == null)
        {
            return INVALID_BUFF_ID;
        }

        if (target == null)
        {
            return INVALID_BUFF_ID;
        }

        // 先检查目标是否已受到了同prototype的buff
        // 以便执行相关的堆叠/刷新处理
        if (id == 0 && prototype.stackMax > 0)      // 只有非转储读档状态且配为可堆叠的buff才能堆叠
        {
            // Only an unexpired buff with the same target and prototype can stack, so a buff
            // already flagged to expire this frame gets a separate new instance instead.
            BuffInstance existBuff = FindBuff(target, prototype);
            if (existBuff != null)
            {
                // 刷新
                BaseEventArgs[] args = null;
                existBuff.Stack(scale, ref args);
                // Stack restores entry effects and then Refresh restarts the duration, so a
                // re-application extends the buff to a full duration.
                existBuff.Refresh();
                TriggerEvents(existBuff, args);
                if (null != onBuffChange)
                {
                    onBuffChange(existBuff);
                }
                // The caller gets the existing id, not a new one.
                return existBuff.Id;
            }
        }

        // 初始化用于添加队列的Buff实例
        BuffInstance newBuff = null;
        if (id == 0)
        {
            // New buffs run on scaled game time, matching the Time.time values that the shorter
            // overloads pass in.
            newBuff = new BuffInstance(NewBuffId(), prototype, caster, target, scale, false);
        }
        else
        {
            newBuff = new BuffInstance(id, prototype, caster, target, scale, true, startTime, updateTime, stack, extValue);
        }

        // 保存buff
        m_buffList.Add(newBuff);

        // 触发进入事件
        BaseEventArgs[] args2 = newBuff.OnEntry();
        // The buff is already in the list when its entry events reach onEvent handlers.
        TriggerEvents(newBuff, args2);
        if (null != onBuffEntry)
        {
            onBuffEntry(newBuff);
        }

        return newBuff.Id;
    }

    // 查找buff
    public BuffInstance FindBuff(int id)
    {
        // Skips expired buffs, so a buff waiting for removal can no longer be found by id.
        foreach (BuffInstance bi in m_buffList)
        {
            if (bi.Expired)
            {
                continue;
            }

            if (bi.Id == id)
            {
                return bi;
            }
        }

        return null;
    }

    // 查找施放到目标身上的某个Buff
    public BuffInstance FindBuff(FightRuntimeInfo runtime, BuffPrototype prototype)
    {
        if (null == runtime || null == prototype)
        {
            return null;
        }

        foreach (BuffInstance bi in m_buffList)
        {
            if (bi.Expired)
            {
                continue;
            }

            // 当目标及prototype符合时返回
            if ((object)bi.Target == runtime && bi.Prototype == prototype)
            {
                return bi;
            }
        }

        return null;
    }

    // 查找施放到目标身上的所有Buff
    public BuffInstance[] GetAll(FightRuntimeInfo target)
    {
        List<BuffInstance> buffList = new List<BuffInstance>();

        foreach (BuffInstance bi in m_buffList)
        {
            if (bi.Target != target || bi.Expired)
            {
                continue;
            }

            buffList.Add(bi);
        }

        return buffList.ToArray();
    }

    // 删除buff
    public BuffInstance DelBuff(int id)
    {
        BuffInstance bi = FindBuff(id);
        if (null == bi)
        {
            return null;
        }

        DelBuff(bi);
        return bi;
    }

    public void DelBuffs(FightRuntimeInfo runtime, List<BuffPrototype> prototypes, float scale)
    {
        foreach (BuffPrototype bp in prototypes)
        {
            if (null == bp)
            {
                continue;
            }

            DelBuff(runtime, bp, scale);
        }
    }

    /// <summary>
    /// Removes only the first live buff of that prototype on the target.
    /// </summary>
    public BuffInstance DelBuff(FightRuntimeInfo runtime, BuffPrototype prototype, float scale)
    {
        BuffInstance buff = FindBuff(runtime, prototype);
        if (null == buff)
        {
            return null;
        }

        DelBuff(buff);
        return buff;
    }

    /// <summary>
    /// Removes the buff from the list before running OnExit, so exit handlers no longer see it in
    /// the list.
    /// </summary>
    private void DelBuff(BuffInstance buff)
    {
        // 去除buff
        m_buffList.Remove(buff);

        // 触发事件并触发删除事件
        BaseEventArgs[] args = buff.OnExit();
        TriggerEvents(buff, args);
        if (onBuffExit != null)
        {
            onBuffExit(buff);
        }
    }

    // 删除所有buff
    public void DelAll(FightRuntimeInfo target)
    {
        DelAll(target, false);
    }

    /// <summary>
    /// With ignoreExit, matching buffs, including ones already flagged as expired, are removed at
    /// once: their tint is restored, no exit effects run and no onBuffExit fires. onBuffCleared
    /// then fires once, even if nothing matched. Without it, buffs are only flagged, and their exit
    /// effects run on the next UpdateBuffs.
    /// </summary>
    public void DelAll(FightRuntimeInfo target, bool ignoreExit)
    {
        if (ignoreExit)     // 一些特殊情况的清除会要求忽略Buff的退出效果，强制退出掉
        {
            // 防止用foreach倒历修改时出错，兼容性处理
            for (int i = m_buffList.Count - 1; i >= 0; i--)
            {
                BuffInstance buff = m_buffList[i];

                if (buff.Target != target)
                {
                    continue;
                }

                // 先让buff做删除时需要的操作（如恢复颜色等等）
                buff.OnRemovedWithoutExit();

                // 直接删除，不受Buff的退出效果影响
                m_buffList.RemoveAt(i);
            }

            if (null != onBuffCleared)
            {
                onBuffCleared(target);
            }
        }
        else
        {
            // 标记为到期
            foreach (BuffInstance bf in m_buffList)
            {
                if (bf.Target != target)
                {
                    continue;
                }

                bf.SetExpired();
            }
        }
    }

    // 更新buff
    public void UpdateBuffs()
    {
        // C#中foreach循环时不能删除所遍历的集合内元素，需要先拷贝一份再遍历
        List<BuffInstance> newBuffList = new List<BuffInstance>(m_buffList);

        // Iterates a snapshot because tick effects dispatched through onEvent may add or remove
        // buffs.
        foreach (BuffInstance bi in newBuffList)
        {
            // 触发效果
            BaseEventArgs[] args = bi.UpdateBuff();

            // 触发事件
            TriggerEvents(bi, args);
        }

        // 过期buff列表
        List<BuffInstance> expiredBuffList = new List<BuffInstance>();

        // 查找过期buff
        foreach (BuffInstance bi in m_buffList)
        {
            if (bi.Expired)
            {
                expiredBuffList.Add(bi);
            }
        }

        // 遍历并删除过期buff
        foreach (BuffInstance bi in expiredBuffList)
        {
            DelBuff(bi);
        }
    }

    // 触发事件集合
    void TriggerEvents(BuffInstance instance, BaseEventArgs[] args)
    {
        if (args == null)
        {
            return;
        }

        foreach (BaseEventArgs its in args)
        {
            TriggerEvent(instance, its);
        }
    }

    // 触发事件
    void TriggerEvent(BuffInstance instance, BaseEventArgs args)
    {
        if (onEvent != null)
        {
            onEvent(instance, args);
        }
    }

    // 获取目录模板
    // name - 模板文件名
    private Dictionary<string, BuffPrototype> m_loadedPrototypes = new Dictionary<string, BuffPrototype>();
    /// <summary>
    /// Caches each prototype by name after the first successful load. A failed load is not cached
    /// and is retried on the next call.
    /// </summary>
    public BuffPrototype GetPrototype(string name)
    {
        BuffPrototype prototype;

        // 内存查询
        if (m_loadedPrototypes.TryGetValue(name, out prototype))
        {
            return prototype;
        }
        else
        {
            // 从文件加载
            prototype = LoadPrototype(name);
            if (null != prototype)
            {
                // 成功了，返回
                return prototype;
            }
        }

        return null;
    }
    private BuffPrototype LoadPrototype(string name)
    {
        // Loads from the "buffs" resource group; a result that is not a BuffPrototype is cached
        // and returned as null.
        UnityEngine.Object i = ResourceMgr.Load("buffs", name, typeof(BuffPrototype));
        if (i == null)
        {
            return null;
        }

        BuffPrototype prototype = i as BuffPrototype;
        m_loadedPrototypes.Add(name, prototype);

        return prototype;
    }

    // 处理战斗事件（以便触发各种buff）
    private void HandleFightEvent(BaseEventArgs args)
    {
        FightMgr fm = FightMgr.Instance;

        FightRuntimeInfo selfRuntime, targetRuntime;
        if (args.isPlayer)
        {
            selfRuntime = fm.Player.runtime;
            targetRuntime = fm.Opponent.runtime;
        }
        else
        {
            selfRuntime = fm.Opponent.runtime;
            targetRuntime = fm.Player.runtime;
        }

        Type t = args.GetType();
        if (t == typeof(FightEventArgs))
        {
            FightEventArgs fea = args as FightEventArgs;
            switch (fea.result)
            {
                // On these results self receives BeHit and the other side receives Hit.
                case AttackResult.Hit:
                case AttackResult.HitBySpecial:
                    OnEvents(selfRuntime, BuffPrototype.EventType.BeHit);
                    OnEvents(targetRuntime, BuffPrototype.EventType.Hit);
                    break;

                // A counter-attack gives self both Hit and CounterAttack, in that order.
                case AttackResult.CounterAttack:
                    OnEvents(selfRuntime, BuffPrototype.EventType.Hit);
                    OnEvents(selfRuntime, BuffPrototype.EventType.CounterAttack);
                    OnEvents(targetRuntime, BuffPrototype.EventType.BeHit);
                    break;

                case AttackResult.PerfectDeflect:
                case AttackResult.DeflectEarly:
                case AttackResult.DeflectLate:
                case AttackResult.SpecialNormalHit:
                    OnEvents(selfRuntime, BuffPrototype.EventType.Hit);
                    OnEvents(targetRuntime, BuffPrototype.EventType.BeHit);
                    break;

                case AttackResult.Dodge:
                case AttackResult.PerfectDodge:
                    OnEvents(selfRuntime, BuffPrototype.EventType.Dodge);
                    break;

                case AttackResult.Block:
                case AttackResult.PerfectBlock:
                    OnEvents(selfRuntime, BuffPrototype.EventType.Block);
                    break;

                case AttackResult.BeDeflected:
                    OnEvents(selfRuntime, BuffPrototype.EventType.BeDeflected);
                    break;

                case AttackResult.BeExhaustedDeflected:
                    OnEvents(selfRuntime, BuffPrototype.EventType.BeExhaustedDeflected);
                    break;

                default:
                    break;
            }
        }
        else if (t == typeof(ComboEventArgs))
        {
            OnEvents(selfRuntime, BuffPrototype.EventType.Combo);
        }
    }

    // 过滤伤害
    public float FilterDamage(FightRuntimeInfo caster, FightRuntimeInfo target, float damageValue, DamageType damageType)
    {
        float newDamageValue = damageValue;
        List<BuffInstance> buffList = new List<BuffInstance>(m_buffList);
        foreach (BuffInstance bi in buffList)
        {
            // 检查是否属于自己
            if (bi.Target != target)
            {
                continue;
            }

            float d;
            BaseEventArgs[] args = bi.FilterDamage(caster, newDamageValue, damageType, out d);
            TriggerEvents(bi, args);
            newDamageValue = d;

            if (newDamageValue <= 0)
            {
                newDamageValue = 0;
                break;
            }
        }

        return newDamageValue;
    }

    /// <summary>
    /// Called by BuffInstance.ModifyExtValue to republish extra-value changes.
    /// </summary>
    public void NotifyBuffChange(BuffInstance buff)
    {
        if (null != onBuffChange)
        {
            onBuffChange(buff);
        }
    }

    /// <summary>
    /// Includes expired buffs that have not yet been removed; each buff performs its own chance
    /// rolls.
    /// </summary>
    private void OnEvents(FightRuntimeInfo runtime, BuffPrototype.EventType et)
    {
        List<BuffInstance> buffList = new List<BuffInstance>(m_buffList);
        foreach (BuffInstance bi in buffList)
        {
            // 检查是否属于自己
            if (bi.Target != runtime)
            {
                continue;
            }

            BaseEventArgs[] args = bi.OnEvent(et);
            TriggerEvents(bi, args);
        }
    }
}
