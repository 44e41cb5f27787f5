/*
 * Drives the fight effects for both fighters. On Start it subscribes to stage, fight and user-data
 * events and registers itself as an extra loading task; OnDestroy removes the same subscriptions.
 * When a character is placed on the stage, the events of its animation controller are routed to
 * player or opponent handlers. These handlers call PlayEffect to spawn attack, hit, stun and spell
 * effects. Fury changes show or remove eye effects whose ids are kept in fields, and an id of zero
 * means no effect is held. LoadFXForFight loads both monsters' configs and the fight prefab while
 * stepping Progress, and HandleFightOver releases them again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 战斗前/后的FX
/// </summary>
public class FXOuter : MonoBehaviour, ITask
{
	/// <summary>
	/// Set in Awake, so it stays null until a component has awoken, and the most recent Awake
	/// replaces any earlier instance.
	/// </summary>
	private static FXOuter m_instance;

	/// <summary>
	/// Eye effect ids. Zero means none is playing. StartFuryFX plays an eye effect only while its
	/// id is zero, and StopFuryFX resets the id to zero.
	/// </summary>
	private int m_playerLeftEyeFXId = 0;
	private int m_playerRightEyeFXId = 0;

	private int m_opponentLeftEyeFXId = 0;
	private int m_opponentRightEyeFXId = 0;

	/// <summary>
	/// Id of the opponent's stun effect. It is overwritten on each stun start and reset to zero on
	/// stun end.
	/// </summary>
	private int m_opponentStunFXId = 0;



	/// <summary>
	/// Config paths loaded for this fight. They are kept so that HandleFightOver releases exactly
	/// what LoadFXForFight loaded.
	/// </summary>
	private string m_playerFXPrefabPath;
	private string m_opponentFXPerfabPath;


	/// <summary>
	/// Reported through ITask.Progress. LoadFXForFight moves it through 0, 0.3, 0.6, 0.9 and 1 as
	/// each loading step finishes.
	/// </summary>
	private float m_loadingProgress = 0;


	/// <summary>
	/// The instance is published in Awake so that other components can reach it from their own
	/// Start.
	/// </summary>
	private void Awake()
	{
		m_instance = this;
	}

	public static FXOuter Instance
	{
		get { return m_instance; }
	}


	/// <summary>
	/// Each manager is checked for null. If one is missing at this point, that subscription is
	/// skipped, and Start does not retry it.
	/// </summary>
	private void Start()
	{
		if (FightStage.Instance != null)
			FightStage.Instance.onCharacterChanged += HandleFightStageCharacterChanged;
		
		if (FightMgr.Instance != null)
			FightMgr.Instance.onFuryChanged += HandleFightMgrFuryChanged;

		if (PlayerDataMgr.Instance != null)
			PlayerDataMgr.Instance.onUserDataLoaded += HandleUserDataLoaded;

		if (FightMgr.Instance != null)
		{
			// Passes this object, which implements ITask, together with the loading callback, so
			// its Description and Progress go along with the registration.
			FightMgr.Instance.RegisterExtraLoading(this, LoadFXForFight);
			FightMgr.Instance.onFightUnload += HandleFightOver;
		}
	}

    /// <summary>
    /// Mirrors Start. The same delegates are removed so that the managers stop calling into a
    /// destroyed component.
    /// </summary>
    private void OnDestroy()
    {
        if (FightStage.Instance != null)
            FightStage.Instance.onCharacterChanged -= HandleFightStageCharacterChanged;

        if (FightMgr.Instance != null)
            FightMgr.Instance.onFuryChanged -= HandleFightMgrFuryChanged;

        if (PlayerDataMgr.Instance != null)
            PlayerDataMgr.Instance.onUserDataLoaded -= HandleUserDataLoaded;

        if (FightMgr.Instance != null)
        {
            FightMgr.Instance.UnregisterExtraLoading(this, LoadFXForFight);
            FightMgr.Instance.onFightUnload -= HandleFightOver;
        }
    }

	private void Update()
	{
	}

	#region ITask

	public string Description
	{
		get { return "Loading FX..."; }
	}

	public float Progress
	{
		get { return m_loadingProgress; }
	}

	#endregion



	#region Fury FX

	/// <summary>
	/// Fury effects are shown only while the fighter's ability manager has at least one active
	/// ability; any other fury change is ignored.
	/// </summary>
	private void HandleFightMgrFuryChanged(FightRuntimeInfo runtime, int oldFury, int newFury, bool isFull)
	{
		bool hasSpecial = runtime.abilityMgr.ActiveAbilities.Count > 0 ? true : false;
		if (hasSpecial)
			StartFuryFX(runtime, oldFury, newFury, isFull);
	}

	#endregion


	#region HIT

	/// <summary>
	/// Wires a newly placed controller's events to the handlers for its side. It then clears that
	/// side's eye effects with a null passby, which lets StopFuryFX act without any move check.
	/// </summary>
	private void HandleFightStageCharacterChanged(bool isPlayer, AnimationController controller)
	{
		if (isPlayer)
		{
			controller.onHit += OnPlayerBeHit;
			controller.onTellingBegin += OnPlayerTellingBegin;
			controller.onAttackingBegin += OnPlayerAttackingBegin;
			controller.onAttackFinishingBegin += OnPlayerAttackFinishingBegin;
			controller.onAttackRecoveringBegin += OnPlayerAttackRecoveringBegin;
			controller.onSpellTellingBegin += OnPlayerSpellTellingBegin;
			controller.onAttackRecoveringEnd += OnPlayerAttackOver;
			controller.onSpellTellingEnd += OnPlayerSpellTellingEnd;
			controller.onSpellRecoveringEnd += OnPlayerSpellRecoveringEnd;

			StopFuryFX(true, null);
		}
		else
		{
			controller.onHit += OnOpponentBeHit;

			controller.onTellingBegin += OnOpponentTellingBegin;
			controller.onAttackingBegin += OnOpponentAttackingBegin;
			controller.onAttackFinishingBegin += OnOpponentAttackFinishingBegin;
			controller.onAttackRecoveringBegin += OnOpponentAttackRecoveringBegin;
			controller.onSpellTellingBegin += OnOpponentSpellTellingBegin;
			controller.onStunBegin += OnOpponentStunBegin;
            // A dodge stun uses the same handler as a normal stun, so both start the stun effect.
            controller.onDodgeStunBegin += OnOpponentStunBegin;
			controller.onStunEnd += OnOpponentStunEnd;
			controller.onAttackRecoveringEnd += OnOpponentAttackOver;
			controller.onSpellTellingEnd += OnOpponentSpellTellingEnd;
			controller.onSpellRecoveringEnd += OnOpponentSpellRecoveringEnd;

			StopFuryFX(false, null);
		}
	}

	/// <summary>
	/// The player avoided damage on blocks, dodges, NotReachable and Scratch; these set stopFury
	/// with isPlayerBeHit false, which targets the opponent's eye effects. A real hit (the default
	/// case) plays the ability's own hit effects on the player and leaves fury untouched.
	/// </summary>
	private void OnPlayerBeHit(AnimationController controller, AttackHitEvent e)
	{
		bool stopFury = false;
		bool isPlayerBeHit = true;
		switch (e.result)
		{
		// Trails and pending create events on this controller are removed first, so that delayed
		// attack effects do not appear after the block effect.
		case AnimationController.Result.Blocked:
		{
			PlayEffect.StopTrailAndRemoveEvents(controller);
			PlayEffect.PlayHitFX(controller, EffectConst.FX_BLOCK_L, true);
			stopFury = true;
			isPlayerBeHit = false;
			break;
		}
		case AnimationController.Result.PerfectBlocked:
		{
			PlayEffect.StopTrailAndRemoveEvents(controller);
			PlayEffect.PlayHitFX(controller, EffectConst.FX_BLOCK_H, true);
			stopFury = true;
			isPlayerBeHit = false;
			break;
		}
		case AnimationController.Result.ExhaustedBlocked:
		{
			PlayEffect.StopTrailAndRemoveEvents(controller);
			// An exhausted block plays the move's own hit effects, not a fixed block effect.
			PlayEffect.PlayHitFX(controller, e.passby, true);
			stopFury = true;
			isPlayerBeHit = false;
			break;
		}
		// Dodges play no effect; they only request the fury stop.
		case AnimationController.Result.Dodged:
		case AnimationController.Result.SpecialDodged:
			stopFury = true;
			isPlayerBeHit = false;
			break;
		case AnimationController.Result.PerfectDodged:
			stopFury = true;
			isPlayerBeHit = false;
			break;
		case AnimationController.Result.ExhaustedDodged:
		{
			PlayEffect.PlayHitFX(controller, e.passby, true);
			stopFury = true;
			isPlayerBeHit = false;
			break;
		}
		case AnimationController.Result.NotReachable:
			stopFury = true;
			isPlayerBeHit = false;
			break;
		case AnimationController.Result.Scratch:
			stopFury = true;
			isPlayerBeHit = false;
			break;
		default:
		{
			PlayEffect.StopTrailAndRemoveEvents(controller);
			PlayEffect.PlayHitFX(controller, e.passby, true);
			break;
		}
		}

		// Example: the player blocks a special move, so StopFuryFX(false, move) clears the
		// opponent's eyes. If the move is not special, StopFuryFX returns early and the eyes stay.
		if (stopFury)
			StopFuryFX(isPlayerBeHit, e.passby);
	}

	/// <summary>
	/// Each player phase handler forwards its own EffectTimePoint with isPlayerAttack true.
	/// PlayAttackFX then decides whether anything plays.
	/// </summary>
	private void OnPlayerTellingBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnTellingBegin, true);
	}

	private void OnPlayerAttackingBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnAttackingBegin, true);
	}

	private void OnPlayerAttackFinishingBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnAttackFinishingBegin, true);
	}

	private void OnPlayerAttackRecoveringBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnAttackRecoveringBegin, true);
	}

	private void OnPlayerSpellTellingBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnSpellTellingBegin, true);
	}

	/// <summary>
	/// The passby is read as an AttackMove and its isSpecial is read directly, so the event has to
	/// carry an AttackMove.
	/// </summary>
	private void OnOpponentBeHit(AnimationController controller, AttackHitEvent e)
	{
		AttackMove attackMove = e.passby as AttackMove;

		bool stopFury = false;
		bool isPlayerBeHit = false;

		bool stunning = controller.IsStunning;
		bool special = attackMove.isSpecial;

		switch (e.result)
		{
		// The deflect variants target the opponent's eye effects. Blocks, NotReachable and Scratch
		// below target the player's.
		case AnimationController.Result.PrePerfectDeflect:
		case AnimationController.Result.PerfectDeflect:
		case AnimationController.Result.PostPerfectDeflect:
		{
			PlayEffect.StopTrailAndRemoveEvents(controller);
			PlayEffect.PlayHitFX(controller, EffectConst.FX_DEFLECTED, false);
			stopFury = true;
			isPlayerBeHit = false;
			break;
		}
		case AnimationController.Result.Blocked:
		{
			PlayEffect.StopTrailAndRemoveEvents(controller);
			PlayEffect.PlayHitFX(controller, EffectConst.FX_BLOCK_L, false);
			stopFury = true;
			isPlayerBeHit = true;
			break;
		}
		case AnimationController.Result.PerfectBlocked:
		{
			PlayEffect.StopTrailAndRemoveEvents(controller);
			PlayEffect.PlayHitFX(controller, EffectConst.FX_BLOCK_H, false);
			stopFury = true;
			isPlayerBeHit = true;
			break;
		}
		case AnimationController.Result.NotReachable:
			stopFury = true;
			isPlayerBeHit = true;
			break;
		case AnimationController.Result.Scratch:
			stopFury = true;
			isPlayerBeHit = true;
			break;
		default:
		{
			// A normal hit on an opponent who is not stunned, from a move that is not special,
			// plays the generic scrape effect. A stunned opponent or a special move gets the
			// ability's own hit effects instead.
			if (!stunning && !special)
			{
				PlayEffect.StopTrailAndRemoveEvents(controller);
				PlayEffect.PlayHitFX(controller, EffectConst.FX_SCRAPE, false);
			}
			else
			{
				PlayEffect.StopTrailAndRemoveEvents(controller);
				PlayEffect.PlayHitFX(controller, e.passby, false);
			}
		}
			break;
		}

		if (stopFury)
			StopFuryFX(isPlayerBeHit, e.passby);
	}

	private void OnOpponentTellingBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnTellingBegin, false);
	}

	private void OnOpponentAttackingBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnAttackingBegin, false);
	}

	private void OnOpponentAttackFinishingBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnAttackFinishingBegin, false);
	}

	private void OnOpponentAttackRecoveringBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnAttackRecoveringBegin, false);
	}

	private void OnOpponentSpellTellingBegin(AnimationController controller, object passby, float realTime, float originalTime)
	{
		PlayEffect.PlayAttackFX(controller, passby, realTime, originalTime, EffectTimePoint.OnSpellTellingBegin, false);
	}

	/// <summary>
	/// The stun time is not used; the effect stays until the stun end event.
	/// </summary>
	private void OnOpponentStunBegin(AnimationController controller, float stunTime)
	{
		StartOpponentStunFX(controller);
	}

	private void OnOpponentStunEnd(AnimationController controller)
	{
		StopOpponentStunFX();
	}

	private void OnPlayerAttackOver(AnimationController controller, object passby)
	{
	}

	/// <summary>
	/// Spell end handlers stop special attack effects only when the spell was interrupted
	/// (isCompleted false). Completed spells keep their effects.
	/// </summary>
	private void OnPlayerSpellTellingEnd(AnimationController controller, object passby, bool isCompleted)
	{
		StopSpellFX(controller, isCompleted);
	}

	private void OnPlayerSpellRecoveringEnd(AnimationController controller, object passby, bool isCompleted)
	{
		StopSpellFX(controller, isCompleted);
	}

	private void OnOpponentAttackOver(AnimationController controller, object passby)
	{
	}
	
	private void OnOpponentSpellTellingEnd(AnimationController controller, object passby, bool isCompleted)
	{
		StopSpellFX(controller, isCompleted);
	}
	
	private void OnOpponentSpellRecoveringEnd(AnimationController controller, object passby, bool isCompleted)
	{
		StopSpellFX(controller, isCompleted);
	}

	#endregion

	#region HIT内部

	// 怒气变化时候的表现
	private bool StartFuryFX(FightRuntimeInfo runtime, int oldFury, int newFury, bool isFull)
	{
		// Example: fury goes from 90 to 100 with isFull true, so the eye effects play. Fury goes
		// from 100 to 40 with isFull false, so removal is scheduled for 0.5 s later. Any other
		// change, such as a rise that is not full, returns false and changes nothing.
		bool isPlayer = runtime.isPlayer;

		// 怒气满时
		if (isFull && newFury > oldFury)
		{
			// The string overload of PlayHitFX finds the fighter by side and does not read this
			// controller.
			AnimationController controller = FightMgrUtil.GetAnimationController(runtime);
			if (isPlayer)
			{
				// The zero check keeps repeated "full" events from stacking more eye effects on
				// the same side.
				if (m_playerLeftEyeFXId==0)
					m_playerLeftEyeFXId = PlayEffect.PlayHitFX(controller, EffectConst.FX_LEFT_EYE, true);
				if (m_playerRightEyeFXId==0)
					m_playerRightEyeFXId = PlayEffect.PlayHitFX(controller, EffectConst.FX_RIGHT_EYE, true);
			}
			else
			{
				if (m_opponentLeftEyeFXId==0)
					m_opponentLeftEyeFXId = PlayEffect.PlayHitFX(controller, EffectConst.FX_LEFT_EYE, false);
				if (m_opponentRightEyeFXId==0)
					m_opponentRightEyeFXId = PlayEffect.PlayHitFX(controller, EffectConst.FX_RIGHT_EYE, false);
			}
			return true;
		}
		// 怒气消耗时候，去除眼睛FX
		else if (!isFull && newFury < oldFury)
		{
			StartCoroutine(RequestStopFuryFX(isPlayer));
			return true;
		}

		return false;
	}

	private IEnumerator RequestStopFuryFX(bool isPlayer)
	{
		// Removal is delayed half a second before the eyes are stopped.
		yield return new WaitForSeconds(0.5f);
		StopFuryFX(isPlayer, null);
	}

	/// <summary>
	/// A passby that is a non-special AttackMove returns false and stops nothing. A null passby, a
	/// passby that is not an AttackMove, or a special move stops both eyes of the chosen side at
	/// once, resets their ids and returns true.
	/// </summary>
	private bool StopFuryFX(bool isPlayer, object passby)
	{
		AttackMove attackMove = passby as AttackMove;
		if (attackMove != null && !attackMove.isSpecial)
			return false;

		if (isPlayer)
		{
			PlayEffect.StopFX(m_playerLeftEyeFXId, 0);
			PlayEffect.StopFX(m_playerRightEyeFXId, 0);
			m_playerLeftEyeFXId = 0;
			m_playerRightEyeFXId = 0;
		}
		else
		{
			PlayEffect.StopFX(m_opponentLeftEyeFXId, 0);
			PlayEffect.StopFX(m_opponentRightEyeFXId, 0);
			m_opponentLeftEyeFXId = 0;
			m_opponentRightEyeFXId = 0;
		}

		return true;
	}

	private void StopSpellFX(AnimationController controller, bool isCompleted)
	{
		// Only an interrupted spell clears the controller's special attack effects and pending
		// create events.
		if (!isCompleted)
			PlayEffect.StopSpecialEffects(controller);
	}














	#region Stun

	void StartOpponentStunFX(AnimationController controller)
	{
		// Stores the new id without stopping any earlier one, so a second stun start replaces the
		// stored id.
		m_opponentStunFXId = PlayEffect.PlayHitFX(controller, EffectConst.FX_STUN, false);
	}

	/// <summary>
	/// Public, so code outside the stun events can also clear the stun effect.
	/// </summary>
	public void StopOpponentStunFX()
	{
		PlayEffect.StopFX(m_opponentStunFXId, 0);
		m_opponentStunFXId = 0;
	}

	#endregion
	#endregion




	/// <summary>
	/// When user data arrives, the UI effect prefab config is loaded and then fetched.
	/// </summary>
	private void HandleUserDataLoaded()
	{
		EffectDataConfigManager.Instance.Load(EffectConst.PREFAB_UI);
		EffectDataConfigManager.Instance.Get(EffectConst.PREFAB_UI);
	}






	/// <summary>
	/// Loads in a fixed order: the player's monster, then the opponent's, then the shared fight
	/// prefab, and finally trail controllers are added to both fighters. Progress is raised after
	/// each step.
	/// </summary>
	private void LoadFXForFight()
	{
		m_loadingProgress = 0;

		int playerMonsterType = FightMgrUtil.GetAniformTypeIndex(true);
		int opponentMonsterType = FightMgrUtil.GetAniformTypeIndex(false);

		bool success = LoadFXResForMonster(playerMonsterType, out m_playerFXPrefabPath);
		m_loadingProgress = 0.3f;
		bool success2 = LoadFXResForMonster(opponentMonsterType, out m_opponentFXPerfabPath);
		m_loadingProgress = 0.6f;

		// FightFX
		EffectDataConfigManager.Instance.Load(EffectConst.PREFAB_FIGHT);
		m_loadingProgress = 0.9f;

		AddTrailControllers();
		m_loadingProgress = 1;
	}

	private void HandleFightOver()
	{
		// Live effects are cleared before the configs they came from are released.
		ClearTrailControllers();

		EffectManager.Instance.Clear();

		EffectDataConfigManager.Instance.Release(m_playerFXPrefabPath);
		EffectDataConfigManager.Instance.Release(m_opponentFXPerfabPath);
		EffectDataConfigManager.Instance.Release(EffectConst.PREFAB_FIGHT);
		// The paths are nulled so that a later release cannot target this fight's configs again.
		m_playerFXPrefabPath = null;
		m_opponentFXPerfabPath = null;
	}

	/// <summary>
	/// Looks up the monster config by type index. The path is written to the out parameter before
	/// loading, so the caller holds it whatever Load returns.
	/// </summary>
	private static bool LoadFXResForMonster(int monsterTypeIndex,
		out string fxPrefabPath)
	{
		CharacterCfgEntry characterCfg = MonsterMgr.Instance.GetCfg(monsterTypeIndex);

		fxPrefabPath = characterCfg.fxPrefabPath;
		bool success = EffectDataConfigManager.Instance.Load(fxPrefabPath);

		return success;
	}





	/// <summary>
	/// Adds a TrailAnimationController to both the player and opponent objects each time fight FX
	/// are loaded.
	/// </summary>
	private void AddTrailControllers()
	{
		GameObject playerController = FightStage.Instance.playerController.gameObject;
		GameObject opponentController = FightStage.Instance.opponetController.gameObject;

		playerController.AddComponent<TrailAnimationController>();
		opponentController.AddComponent<TrailAnimationController>();
	}

	private void ClearTrailControllers()
	{
	}
}
