/*
 * Turns fight events into combat messages shown through CombatMsgAniMgr. On Start it subscribes to
 * character changes and fight events. Attack results become localized labels with a style chosen
 * per result. Each new controller's telling events show a special label when the attack is
 * special. OnDestroy removes the stage and fight subscriptions and clears any message on screen.
 */
using System;
using UnityEngine;

public class CombatMsgOuter : MonoBehaviour {

    void Start()
    {
		// Each singleton is checked separately; one that is missing at Start is not subscribed to
		// later.
		if( FightStage.Instance != null )
		{
	        FightStage.Instance.onCharacterChanged += HandleFightStageCharacterChanged;
		}
		
		if( FightMgr.Instance != null )
		{
	        FightMgr.Instance.onFightEvent += HandleFightEvent;
		}
    }

	void OnDestroy()
    {
		if( FightStage.Instance != null )
		{
        	FightStage.Instance.onCharacterChanged -= HandleFightStageCharacterChanged;
		}
		
		if( CombatMsgAniMgr.Instance != null )
		{
			CombatMsgAniMgr.Instance.ClearMsg();
		}
        
		if( FightMgr.Instance != null )
		{
	        FightMgr.Instance.onFightEvent -= HandleFightEvent;
		}
    }

    void HandleFightStageCharacterChanged(bool isPlayer, AnimationController controller)
    {
        if (isPlayer)
        {
            // Handlers are attached to each controller passed in, both for the player and for the
            // opponent.
            controller.onTellingBegin += OnPlayerTellingBegin;
            controller.onSpellTellingBegin += OnPlayerSpellTellingBegin;
        }
        else
        {
            controller.onTellingBegin += OnOpponentTellingBegin;
            controller.onSpellTellingBegin += OnOpponentSpellTellingBegin;
        }
    }

    void HandleFightEvent(BaseEventArgs args)
    {
        // An exact type comparison is used, so a subclass of FightEventArgs reaches the error
        // branch rather than HandleAttackEvent.
        Type currentEventType = args.GetType();

        if (currentEventType == typeof(FightEventArgs))
        {
            HandleAttackEvent(args as FightEventArgs);
        }
        else if (currentEventType == typeof(EffectEventArgs))
        {
        }
        else if (currentEventType == typeof(ComboEventArgs))
        {
        }
        else
        {
            CLog.LogError("Unknown event type: " + currentEventType);
        }
    }

    private string GetLocalizedFightMessage(AttackResult result)
    {
        // The key is built from the enum name; for example, PerfectBlock gives
        // "FightMessage_PerfectBlock".
        return Localization.Localize("FightMessage_" + result);
    }

    void HandleAttackEvent(FightEventArgs args)
    {
        // isScrape is reset on every attack event and set to true only for BeInterrupted.
        FuryBarMgr.isScrape = false;

        // Results not listed here show no message but still reset isScrape.
        switch (args.result)
        {
            case AttackResult.PerfectBlock:
            case AttackResult.PerfectDodge:
            case AttackResult.PerfectDeflect:
                CombatMsgAniMgr.Instance.CreateLabelOnBlock(GetLocalizedFightMessage(args.result), true, false, false, false);
                break;
            case AttackResult.Block:
            case AttackResult.Dodge:
            case AttackResult.DeflectEarly:
            case AttackResult.DeflectLate:
                CombatMsgAniMgr.Instance.CreateLabelOnBlock(GetLocalizedFightMessage(args.result), false, false, false, false);
                break;
            case AttackResult.ExhaustedBlock:
            case AttackResult.ExhaustedDodge:
            case AttackResult.ExhaustedDeflect:
                CombatMsgAniMgr.Instance.CreateLabelOnBlock(GetLocalizedFightMessage(args.result), false, true, false, false);
                break;
            case AttackResult.BonusAttack:
                // Only isPlayer is true here, and CreateLabelOnBlock reads isPlayer only in the
                // special branch, so BonusAttack uses the default style.
                CombatMsgAniMgr.Instance.CreateLabelOnBlock(GetLocalizedFightMessage(args.result), false, false, false, true);
                break;
            case AttackResult.BeInterrupted:
                CombatMsgAniMgr.Instance.CreateScrapeLabel(GetLocalizedFightMessage(args.result));
                FuryBarMgr.isScrape = true;
                break;
        }
    }

    void OnPlayerTellingBegin(AnimationController controller, object passby, float time, float originalTime)
    {
        var attack = passby as AttackMove;

        PlaySpecialLabelEffect(attack, true);
    }

    void OnPlayerSpellTellingBegin(AnimationController controller, object passby, float time, float originalTime)
    {
        var attack = passby as AttackMove;

        PlaySpecialLabelEffect(attack, true);
    }

    void OnOpponentTellingBegin(AnimationController controller, object passby, float time, float originalTime)
    {
        var attack = passby as AttackMove;

        PlaySpecialLabelEffect(attack, false);
    }

    void OnOpponentSpellTellingBegin(AnimationController controller, object passby, float time, float originalTime)
    {
        var attack = passby as AttackMove;

        PlaySpecialLabelEffect(attack, false);
    }

    void PlaySpecialLabelEffect(AttackMove attack, bool isPlayer)
    {
        // Only special attacks show a label, using the ability's localized name and the player or
        // opponent special style.
        if (attack.isSpecial)
        {
            CombatMsgAniMgr.Instance.CreateLabelOnBlock(attack.ability.LocalizedName, false, false, attack.isSpecial, isPlayer);
        }
    }
}
