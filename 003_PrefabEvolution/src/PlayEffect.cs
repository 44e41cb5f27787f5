/*
 * Static helpers that turn effect requests into EffectEvent objects queued on EffectManager;
 * AddEvent returns an id for a create event. Named effects are resolved per monster type through
 * FXDNS and then looked up in EffectDataConfigManager. Attack effects are filtered by combo state
 * and animation phase, then rescaled to the animation's actual speed. Hit effects get a rotation
 * derived from the move's direction modifier. Stop helpers queue delete events by id or by name,
 * or remove pending create events and stop effects by type or category on a GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayEffect
{
	// 生成FX，返回EffectId
	public static int CreateFX(GameObject obj, SkeletonData skeletonData, string fxName, int monsterTypeIndex,
                               float delay, float speedRate, EffectRotateParam rotateParam)
	{
		// The name is resolved for this monster type before lookup, so callers pass the generic
		// effect name.
		EffectData effectData = GetEffectData(fxName, monsterTypeIndex);
        int id = CreateFX(obj, skeletonData, effectData, delay, speedRate, rotateParam);
		return id;
	}

    // 生成关键帧FX
    public static int CreateFX(GameObject obj, SkeletonData skeletonData, EffectData effectData, float delay, float speedRate,
                               EffectRotateParam rotateParam)
    {
        // The effect is not created here. An event is queued, and the delay decides when it takes
        // effect.
        EffectEvent newEvent = EffectEvent.EventCreateFX(obj, skeletonData, effectData, delay, speedRate, rotateParam);
        int id = EffectManager.Instance.AddEvent(newEvent);
        return id;
    }

	public static void DeleteFX(GameObject obj, string fxName, int monsterTypeIndex, float delay)
	{
		// Uses the same name resolution as creation, so the delete targets the same real effect
		// name.
		string realFXName = FXDNS.Instance.GetRealFXName(fxName, monsterTypeIndex);
        EffectEvent delEvent = EffectEvent.EventDelFX(obj, realFXName, delay);
        EffectManager.Instance.AddEvent(delEvent);
	}


    // 跟随创建特效
    public static int PlayFX(FightRuntimeInfo runtime, string fxName, float delay, EffectRotateParam rotateParam = null)
    {
        // Returns -1 without queueing anything when the fighter or its controller is missing.
        if (runtime == null || runtime.controller == null)
            return -1;

        GameObject obj = runtime.controller.gameObject;
        int monsterTypeIndex = runtime.typeIndex;
        CharacterCfgEntry entry = MonsterMgr.Instance.GetCfg(monsterTypeIndex);
        SkeletonData skeletonData = entry.skeletonData;

		int id = CreateFX(obj, skeletonData, fxName, monsterTypeIndex, delay, 1.0f, rotateParam);
        return id;
    }

    // 攻击特效表现分流
    public static void PlayAttackFX(AnimationController controller, object passby,
        float realTime, float originalTime, EffectTimePoint timePoint, bool isPlayerAttack)
    {
        // 战斗上下文
        FightContext fightContext = FightMgrUtil.GetFightContext();

        // 角色信息
        FightRuntimeInfo info = isPlayerAttack ? fightContext.player : fightContext.opponent;
        int monsterTypeIndex = info.typeIndex;

        // 攻击者
        GameObject attackerObj = controller.gameObject;

        // 攻击表现信息
        AttackMove attackMove = passby as AttackMove;
        // The passby is dereferenced as an AttackMove without a check, so it has to be one.
        AbilityPrototype prototype = attackMove.ability;

        // Combo or not
        bool isSpecial = attackMove.isSpecial;
        bool isCombo = attackMove.activeCombo;
        ComboType comboType = ComboType.Adaptation;
        if (attackMove.combo != null)
            comboType = attackMove.combo.type;

        // 权限非展开者，且非Combo，不播放特效。这里为了让连击特效表现好一些，所以为连击屏蔽
        if (!isSpecial)
        {
            // Special moves always pass. For moves that are not special, player attacks play only
            // in a combo, and opponents with type index 0 or 1 also need a combo. Any other
            // opponent type plays.
            if (isPlayerAttack && !isCombo)
                return;
            else if (monsterTypeIndex == 0 || monsterTypeIndex == 1)
            {
                if (!isCombo)
                    return;
            }
        }

        PlayAttackFX(attackerObj, monsterTypeIndex, prototype, timePoint, realTime, originalTime, isCombo, comboType);
    }

    // 播放去动画刷新时间点的FX
    public static void PlayAttackFX(GameObject attackerObj, int monsterTypeIndex, AbilityPrototype ability, EffectTimePoint timePoint,
        float animationRealTime, float animationOriginalTime)
    {
        PlayAttackFX(attackerObj, monsterTypeIndex, ability, timePoint, animationRealTime, animationOriginalTime, false, ComboType.Adaptation);
    }

    // 播放去动画刷新时间点的FX
    public static List<int> PlayAttackFX(GameObject attackerObj, int monsterTypeIndex,
        AbilityPrototype ability, EffectTimePoint timePoint, float animationRealTime,
        float animationOriginalTime, bool isCombo, ComboType comboType)
    {
        // Returns null for an empty source and an empty array when nothing matches; the check
        // below handles both.
        AbilityPrototype.AttackVFX[] attackVFXs = GetAttackVFX(ability.attackVFXs, isCombo, comboType);

        List<int> effectIdList = new List<int>();
        if (attackVFXs == null || attackVFXs.Length == 0)
            return effectIdList;

        CharacterCfgEntry entry = MonsterMgr.Instance.GetCfg(monsterTypeIndex);
        SkeletonData skeletonData = entry.skeletonData;

        foreach (AbilityPrototype.AttackVFX anEvent in attackVFXs)
        {
            // Only entries configured for the current animation phase are created.
            if (anEvent.timePoint == timePoint)
            {
                float realRate = 1;
                if (animationOriginalTime != 0)
                {
                    // Example: real time 0.5 and original time 1.0 give realRate 0.5, so a delay
                    // of 0.2 becomes 0.1 and specialRate becomes 2, which is double speed. An
                    // original time of 0 keeps the rate at 1.
                    realRate = (float)animationRealTime / animationOriginalTime;
                }
                float specialRate = 1f / realRate;

                float delay = anEvent.delay * realRate;
                // Example: delay 0.2 and interval 0.4 at realRate 0.5 give a stop time of (0.2 +
                // 0.4) × 0.5 = 0.3.
                float stopTime = (anEvent.delay + anEvent.interval) * realRate;

                int id = CreateFX(attackerObj, skeletonData, anEvent.name, monsterTypeIndex, delay, specialRate, null);

                // An interval of 0 means no stop is scheduled here.
                if (anEvent.interval != 0)
                {
                    StopFX(id, stopTime);
                }

                effectIdList.Add(id);
            }
        }

        return effectIdList;
    }

    // 取得攻击特效
    private static AbilityPrototype.AttackVFX[] GetAttackVFX(AbilityPrototype.AttackVFX[] attackVFXs, bool isCombo, ComboType comboType)
    {
        if (attackVFXs == null || attackVFXs.Length == 0)
            return null;

        // 所有有用的FX Type
        List<AbilityPrototype.AttackVFX> typeList = new List<AbilityPrototype.AttackVFX>();
        for (int i = 0; i < attackVFXs.Length; i++)
        {
            // Combo和非Combo的不同播放
            if (isCombo == attackVFXs[i].activeCombo)
            {
                // 过滤Combo的Type
                var vfx = isCombo ? 
                    (attackVFXs[i].combo == comboType ? attackVFXs[i] : null)  : 
                    attackVFXs[i];

                // 确保添加
                if (vfx != null)
                    typeList.Add(vfx);
            }
        }

        return typeList.ToArray();
    }

    // 播放击中怪物的特效
    public static int PlayHitFX(AnimationController controller, string fxName, bool isPlayerBeHit)
    {
        // The controller is not read. The fighter is chosen by side, and the result is PlayFX's id
        // or -1.
        FightRuntimeInfo runtime = FightMgrUtil.GetFightRuntimeInfo(isPlayerBeHit);
        return PlayFX(runtime, fxName, 0, null);
    }

    // 播放击中怪物的特效
    public static void PlayHitFX(AnimationController controller, object passby, bool isPlayerBeHit)
    {
        FightContext fightContext = FightMgrUtil.GetFightContext();

        GameObject obj = controller.gameObject;

        AttackMove attackMove = passby as AttackMove;
        AbilityPrototype abilityPrototype = attackMove.ability;
        AbilityPrototype.HitVFX[] hitVFX = abilityPrototype.hitVFXs;

        // 没有能力没有特效
        if (hitVFX == null || hitVFX.Length == 0)
            return;

        // Null when the direction modifier gives a near-zero angle, and then no rotation is
        // applied.
        EffectRotateParam rotateParam = CreateEffectRotateParam(attackMove.directionModifier);

        // 怪物基本信息
        FightRuntimeInfo runtime = isPlayerBeHit ? fightContext.player : fightContext.opponent;
        int monsterTypeIndex = runtime.typeIndex;
        CharacterCfgEntry entry = MonsterMgr.Instance.GetCfg(runtime.typeIndex);
        SkeletonData skeletonData = entry.skeletonData;

        foreach (AbilityPrototype.HitVFX hvfx in hitVFX)
        {
            CreateFX(obj, skeletonData, hvfx.name, monsterTypeIndex, 0, 1, rotateParam);
        }
    }

  
    // 停止受击特效
    public static void StopFX(FightRuntimeInfo runtime, string fxName, float delay)
    {
        // Resolves and deletes by name through DeleteFX, so no effect id is needed.
        GameObject obj = runtime.controller.gameObject;
        int monsterTypeIndex = runtime.typeIndex;
        DeleteFX(obj, fxName, monsterTypeIndex, delay);
    }

    // 只通过ID停止特效
    public static void StopFX(int effectId, float delay)
    {
        EffectEvent delEvent = EffectEvent.EventDelFX(effectId, delay);
        EffectManager.Instance.AddEvent(delEvent);
    }

    // 停止拖尾特效, 并且删除BE播放的事件
    public static void StopTrailAndRemoveEvents(AnimationController controller)
    {
        GameObject go = controller.gameObject;
        EffectManager manager = EffectManager.Instance;
        // Pending create events are removed as well, so delayed attack effects that are already
        // queued never appear after the interruption.
        manager.RemoveEvents(go, EffectEventType.CREATE_FX);
        manager.StopEffectsByType(go, EffectType.TRAIL);
    }

    public static void StopSpecialEffects(AnimationController controller)
    {
        GameObject go = controller.gameObject;
        EffectManager manager = EffectManager.Instance;
        manager.RemoveEvents(go, EffectEventType.CREATE_FX);
        // Same removal of pending creates, but it stops effects in the SpecialAttack category
        // instead of trails.
        manager.StopEffectsByCategory(go, EffectCategory.SpecialAttack);
    }

    #region UI FX

    // UI的FX，主要是另类的层级设定等
    public static int PlayUIFX(GameObject target, string fxName, float delay)
    {
        EffectData data = GetEffectData(fxName, EffectConst.INVALID_MONSTER_TYPE_INDEX);
        return PlayUIFX(target, data, delay);
    }

    public static int PlayUIFX(GameObject target, EffectData data, float delay)
    {
        // Marks the passed EffectData itself as following its target. Null data is passed on to
        // CreateFX unchanged.
        if (data != null)
            data.isFollow = true;

        // No skeleton is given, and the speed is 1.
        int id = CreateFX(target, null, data, delay, 1.0f, null);
        return id;
    }

    #endregion

    public static SkeletonData GetSkeletonData(FightRuntimeInfo info)
    {
        CharacterCfgEntry entry = MonsterMgr.Instance.GetCfg(info.typeIndex);
        return entry.skeletonData;
    }

    public static EffectData GetEffectData(string fxName, int monsterTypeIndex)
    {
        string realName = FXDNS.Instance.GetRealFXName(fxName, monsterTypeIndex);

        return EffectDataConfigManager.Instance.GetData(realName);
    }

    // 转化时间点
    public static float GetAnimationCfgTime(AbilityTimes time, EffectTimePoint timePoint)
    {
        float cfgTime = 0;
        switch (timePoint)
        {
            // The spell telling phase shares tellingSec, and the spell recovering phase shares
            // preHitSec. Any phase not listed returns 0.
            case EffectTimePoint.OnTellingBegin:
            case EffectTimePoint.OnSpellTellingBegin:
                {
                    cfgTime = time.tellingSec;
                    break;
                }
            case EffectTimePoint.OnAttackingBegin:
            case EffectTimePoint.OnSpellRecoveringBegin:
                {
                    cfgTime = time.preHitSec;
                    break;
                }
            case EffectTimePoint.OnAttackFinishingBegin:
                {
                    cfgTime = time.postHitSec;
                    break;
                }
            case EffectTimePoint.OnAttackRecoveringBegin:
                {
                    cfgTime = time.recoverSec;
                    break;
                }
        }
        return cfgTime;
    }

    #region Special FX

    /// <summary>
    /// Rotates about the forward axis in local space. Example: a modifier of 1 gives 45 degrees; a
    /// modifier of about 0 gives null.
    /// </summary>
    private static EffectRotateParam CreateEffectRotateParam(float directionModifier)
    {
        float degrees = AtanToDegrees(directionModifier);
        if (Mathf.Approximately(degrees, 0))
            return null;

        EffectRotateParam rotateParam = new EffectRotateParam();
        rotateParam.Set(Vector3.forward, degrees, Space.Self);

        return rotateParam;
    }
    
    // NOTE:这个策略公式和Scrap中的定向逻辑是一样的。所有调整这边时，需要了解Scrap中的定向逻辑，并同时调整
    private static float AtanToDegrees(float atan)
    {
        // The input is treated as a tangent, so the result lies between -90 and 90 degrees, and an
        // input of about zero returns exactly 0.
        if (Mathf.Approximately(atan, 0))
            return 0;

        float rads = Mathf.Atan(atan);
        float res = rads * Mathf.Rad2Deg;

        return res;
    }
    #endregion
}
