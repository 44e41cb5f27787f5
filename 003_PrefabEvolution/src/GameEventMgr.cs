/*
 * Gathers events from player data, UI screens, the leaderboard panel, missions and the fight
 * system, and republishes them through its own events. The private constructor runs on first
 * access to Instance and subscribes to the non-fight sources. Fight sources are attached only by
 * StartListenFightEvents and removed by StopListenFightEvents, with one flag guarding both. Simple
 * notifications pass through NotifyEvent, which sends a fixed set of GameEvent values to
 * onCheckAchievement. Richer events carry a GameEvent tag and an argument object, such as an args
 * class or a server response. Each handler raises its event only when that event has subscribers.
 */
using UnityEngine;
using System;
using com.belnera.smash.proto;
using static UIObjects;

/// <summary>
/// 游戏事件管理，用于通知开发者游戏中的各种事件发生情况。
/// </summary>
public class GameEventMgr {
	/// 足迹任务完成判断接口,从这里做游戏事件的触发机制,然后再触发mission机制的响应.
	public event Action<GameEvent> onCheckAchievement;

	#region 游戏事件处理:不通用

	/// @defgroup OnMissionComplete 任务完成事件
	/// @{
	/// 任务完成事件
	public event Action<GameEvent, object> OnMissionComplete;

	/// @}

	#endregion

	#region 战斗事件处理

	public event Action<GameEvent, object> OnItemSelled;

	public event Action<GameEvent, object> OnItemUsed;

	public event Action<GameEvent, object> OnItemBuy;

	/// 事件，玩家全球积分排名变化
	public event Action<GameEvent, object> OnLeaderboardJockeyGlobalScoreRankChanged;

	/// 弹反成功
	public event Action<GameEvent, object> OnPerfectBlock;
	/// <summary>
	/// Raised only for a PerfectDeflect result, and always after OnDeflect for the same attack.
	/// </summary>
	public event Action<GameEvent, object> OnPerfectDeflect;
	/// 完美闪避
	public event Action<GameEvent, object> OnPerfectDodge;

	/// 格挡
	public event Action<GameEvent, object> OnBlock;
	/// 弹反
	public event Action<GameEvent, object> OnDeflect;
	/// 闪避
	public event Action<GameEvent, object> OnDodge;
	/// 当前combo数
	public event Action<GameEvent, object> OnCombo;
	/// 成功触发必杀
	public event Action<GameEvent, object> OnSpecial;
	/// 额外攻击
	public event Action<GameEvent, object> OnBonusAttack;
	/// 非硬直情况下发出必杀
	public event Action<GameEvent, object> OnSpecialWhenNotStun;
	/// 必杀对消
	public event Action<GameEvent, object> OnSpecialCounterSpecial;
	/// 对方必杀的时候弹反成功
	public event Action<GameEvent, object> OnPerfectBlockSpecial;
	/// 对方必杀的时候完美闪避
	public event Action<GameEvent, object> OnPerfectDodgeSpecial;

	/// 进入战斗准备阶段与结果显示阶段
	public event Action<GameEvent, object> OnEnterFight;
	/// <summary>
	/// Raised from the fight manager's exit event, with a null payload.
	/// </summary>
	public event Action<GameEvent, object> OnExitFight;
	/// 服务器返回胜利物品
	public event Action<GameEvent, object> OnFightWin;
	/// 服务器返回失败物品
	public event Action<GameEvent, object> OnFightLose;
	/// 出战结束
	public event Action<GameEvent, object> OnFightOver;

	#endregion

	#region 单例
	/// <summary>
	/// Created lazily by Instance; there is no reset, so one manager lives for the rest of the
	/// process.
	/// </summary>
	private static GameEventMgr m_instance = null;
	/// <summary>
	/// The first read runs the constructor, which dereferences PlayerDataMgr.Instance and its
	/// Inventory, so player data must already exist at that point.
	/// </summary>
	public static GameEventMgr Instance {
		get {
			if (m_instance == null) {
				m_instance = new GameEventMgr();
			}

			return m_instance;
		}
	}
	#endregion

	#region 初始化
	/// <summary>
	/// Guards against subscribing twice; C# += adds duplicate delegates, which would make every
	/// fight event fire twice.
	/// </summary>
	bool m_hasStartedListenFightEvents = false;
	/// <summary>
	/// 开始侦听战斗事件，这些是全局服务流程层事件，格挡，闪避，弹反
	/// 不要阻拦事件，仅侦听
	/// </summary>
	public void StartListenFightEvents() {
		// Repeated calls while listening do nothing.
		if (m_hasStartedListenFightEvents) return;

		FightMgr fightMgr = FightMgr.Instance;
		FightStage fightignStage = FightStage.Instance;
		FightStatisticsMonitor monitor = fightMgr != null ? fightMgr.FightStatisticsMonitor : null;

		// If any fight object is missing, the method returns without setting the flag, so a later
		// call can try again.
		if (fightMgr == null || fightignStage == null || monitor == null) {
			return;
		}

		AnimationController playerController = fightignStage.playerController;
		AnimationController opponetController = fightignStage.opponetController;

		// Both controllers must exist, because HandleonSpellCast later reads the opponent
		// controller's stun state without a null check.
		if (playerController == null || opponetController == null) {
			return;
		}

		// The fight manager supplies per-attack results, fight readiness, fight exit and the
		// server's commit response.
		fightMgr.onFightEvent += HandleonFightEvent;
		fightMgr.onFightReady += HandleonFightReady;
		fightMgr.onFightExit += HandleonFightExit;
		fightMgr.onCommitFightResponse += HandleonCommitFightResponse;

		// Only the player's controller is hooked, so OnSpecial reports the player's own specials.
		playerController.onSpellCast += HandleonSpellCast;
		playerController.onAttackFinishingBegin += HandleonAttackFinishingBegin;

		// Statistics derived by the monitor are forwarded one to one as the matching public
		// events.
		monitor.onBonusAttack += HandleonBonusAttack;
		monitor.onSpecialWhenNotStun += HandleonSpecialWhenNotStun;
		monitor.onSpecialCounterSpecial += HandleonSpecialCounterSpecial;
		monitor.onPerfectBlockSpecial += HandleonPerfectBlockSpecial;
		monitor.onPerfectDodgeSpecial += HandleonPerfectDodgeSpecial;

		// Set only after every subscription has succeeded.
		m_hasStartedListenFightEvents = true;
	}

	/// <summary>
	/// 停止侦听战斗事件
	/// </summary>
	public void StopListenFightEvents() {
		// Does nothing unless StartListenFightEvents completed.
		if (!m_hasStartedListenFightEvents) return;

		FightMgr fightMgr = FightMgr.Instance;

		// Each source is released on its own, so a missing manager does not stop the controllers
		// from being unsubscribed; removing a handler that is not attached is a no-op in C#.
		if (fightMgr != null) {
			fightMgr.onFightEvent -= HandleonFightEvent;
			fightMgr.onFightReady -= HandleonFightReady;
			fightMgr.onFightExit -= HandleonFightExit;
			fightMgr.onCommitFightResponse -= HandleonCommitFightResponse;

			FightStatisticsMonitor monitor = fightMgr.FightStatisticsMonitor;
			if (monitor != null) {
				monitor.onBonusAttack -= HandleonBonusAttack;
				monitor.onSpecialWhenNotStun -= HandleonSpecialWhenNotStun;
				monitor.onSpecialCounterSpecial -= HandleonSpecialCounterSpecial;
				monitor.onPerfectBlockSpecial -= HandleonPerfectBlockSpecial;
				monitor.onPerfectDodgeSpecial -= HandleonPerfectDodgeSpecial;
			}
		}

		FightStage fightignStage = FightStage.Instance;
		if (fightignStage != null) {
			AnimationController playerController = fightignStage.playerController;
			AnimationController opponetController = fightignStage.opponetController;

			if (playerController != null) {
				playerController.onSpellCast -= HandleonSpellCast;

				playerController.onAttackFinishingBegin -= HandleonAttackFinishingBegin;
			}

			if (opponetController != null) {

			}
		}


		// Cleared unconditionally so the next StartListenFightEvents subscribes again.
		m_hasStartedListenFightEvents = false;
	}

	private void HandleonBuyAniform() {
		NotifyEvent(GameEvent.OnBuyAniform);
	}

	public void OnSkinPurchase() {
		NotifyEvent(GameEvent.OnSkinPurchase);
	}

	/// <summary>
	/// Only the hard and soft currency types produce an event; other resource types are ignored.
	/// </summary>
	private void HandleonResourceChanged(ResourceType type, int oldval, int val) {
		// 硬货币变化

		if (type == ResourceType.HARD_CURRENCY)
			NotifyEvent(GameEvent.OnHardCurrencyChanged);
		// 软货币变化
		else if (type == ResourceType.SOFT_CURRENCY)
			NotifyEvent(GameEvent.OnSoftCurrencyChanged);
	}

	private void HandleOnDeleteAniform(int chanmber, int deletedCharacterId) {
		NotifyEvent(GameEvent.OnDeleteAniform);
	}

	/// <summary>
	/// Called from outside this class; a successful login is reported as OnSocialNetwork.
	/// </summary>
	public void OnLoginSuccess() {
		// 通过社交平台完成登录验证
		NotifyEvent(GameEvent.OnSocialNetwork);
	}

	private void HandleOnIconChanged() {
		NotifyEvent(GameEvent.OnIconChanged);
	}
	void HandleOnEquipSkill()
	{
		this.NotifyEvent(GameEvent.OnEquipSkill);
	}

	private void HandleOnNameChanged() {
		NotifyEvent(GameEvent.OnNameChanged);
	}

	/// <summary>
	/// Only the ResearchNotice pop-up is reported; other pop-ups are ignored.
	/// </summary>
	private void HandleOnPopUpScreen(UIObjects.UIScreen obj) {
		if (obj == UIScreen.ResearchNotice) {
			NotifyEvent(GameEvent.OnResearchNotice);
		}
	}

	/// <summary>
	/// Fires whenever the new screen is OpponentSelection, whatever the previous screen was.
	/// </summary>
	private void HandleOnScreenChanged(UIScreen oldScreen, UIScreen curScreen) {
		if (curScreen == UIScreen.OpponentSelection) {
			NotifyEvent(GameEvent.OnOpponentSelection);
		}
	}

	private void HandleOnScreenBossFightWin() {
		NotifyEvent(GameEvent.OnScreenBossFightWin);
	}

	/// <summary>
	/// Subscriptions made here use static UI events and PlayerDataMgr.Instance, so they attach to
	/// whichever player data object exists on first access.
	/// </summary>
	private GameEventMgr() {
		ScreenBossFightWinMgr.OnScreenBossFightWin += HandleOnScreenBossFightWin;
		TUIScreenMgr.OnScreenChanged += HandleOnScreenChanged;

		TUIScreenMgr.onPopUpScreen += HandleOnPopUpScreen;

		PlayerDataMgr.Instance.Inventory.onNameChanged += HandleOnNameChanged;

		//icon
		DialogSelectIcon.onIconChanged += HandleOnIconChanged;

		//删除角色
		PlayerDataMgr.Instance.onSlotDelete += HandleOnDeleteAniform;

		//货币变化
		PlayerDataMgr.Instance.onResourceChanged += HandleonResourceChanged;


		// 购买运动员
		PlayerDataMgr.Instance.onUserDataLoaded += HandleonBuyAniform;
		//购买物品
		UIScreenBag.onInventorySlotUnlock += this.OnInventoryPurchase;
		// Inventory updates and successful slot unlocks both become simple achievement events
		// through NotifyEvent.
		PlayerDataMgr.Instance.Inventory.onInventoryUpdate += this.OnInventoryUpdate;

		// MissionMgr's static completion event is turned into OnMissionComplete with
		// MissionCompleteArgs.
		MissionMgr.OnMissionComplete += HandleOnMissionComplete;

		PlayerDataMgr.Instance.Inventory.onItemSelled += HandleonItemSelled;

		PlayerDataMgr.Instance.Inventory.onItemUsed += HandleonItemUsed;

		// Purchase results of every kind arrive here; HandleonItemPurchased keeps only the
		// successful ones.
		PlayerDataMgr.Instance.onItemPurchased += HandleonItemPurchased;

		JockeyListGlobalPanel.onJockeyGlobaSocreChanged += HandleonJockeyGlobaSocreChanged;
		
		// 装备技能
		UISkillNodeSet.onEquipSkill += this.HandleOnEquipSkill;
	}
	#endregion

	#region 公开函数
	/// <summary>
	/// noti event mgr. invoke this method only in gameeventmgr
	/// </summary>
	public void NotifyEvent(GameEvent gameEvent) {
		// Only the listed values reach onCheckAchievement; any other GameEvent passed in is
		// dropped silently, so a new simple event must be added to this list.
		switch (gameEvent) {
		case GameEvent.OnOpponentSelection:
		case GameEvent.OnResearchNotice:
		case GameEvent.OnNameChanged:
		case GameEvent.OnIconChanged:
		case GameEvent.OnSocialNetwork:
		case GameEvent.OnDeleteAniform:
		case GameEvent.OnHardCurrencyChanged:
		case GameEvent.OnSoftCurrencyChanged:
		case GameEvent.OnBuyAniform:
		case GameEvent.OnInventoryPurchase:
		case GameEvent.OnInventoryUpdate:
		case GameEvent.OnSkinPurchase:
		case GameEvent.OnJockeyLevelUp:
		case GameEvent.OnScreenBossFightWin:
		case GameEvent.OnEquipSkill:
			// 足迹判断处理
			if (onCheckAchievement != null) {
				// Subscribers receive only the enum value, with no payload.
				onCheckAchievement(gameEvent);
			}
			break;
		}
	}

	public void OnInventoryUpdate() {
		NotifyEvent(GameEvent.OnInventoryUpdate);
	}

	private void HandleInventoryPurchase() {
		NotifyEvent(GameEvent.OnInventoryPurchase);
	}

	/// <summary>
	/// A failed unlock produces no event.
	/// </summary>
	public void OnInventoryPurchase(bool success) {

		if (success == false) {
			return;
		}

		NotifyEvent(GameEvent.OnInventoryPurchase);
	}

	#endregion

	#region 游戏事件处理单元

	// 任务完成事件
	private void HandleOnMissionComplete(Mission mission) {
		// Args are built only when someone listens, and they carry only the mission id.
		if (OnMissionComplete != null) {
			MissionCompleteArgs args = new MissionCompleteArgs(mission.GetId());
			OnMissionComplete(GameEvent.MissionComplete, args);
		}
	}

	private void HandleonJockeyGlobaSocreChanged(int oldRankValue, int rankValue) {
		if (OnLeaderboardJockeyGlobalScoreRankChanged != null) {
			// Carries both the old and the new rank, so subscribers can tell whether the rank rose
			// or fell.
			LeaderboardRankChangedEventArgs args = new LeaderboardRankChangedEventArgs(oldRankValue, rankValue);
			OnLeaderboardJockeyGlobalScoreRankChanged(GameEvent.LeaderboardJockeyGlobalScoreRankChanged, args);
		}
	}

	private void HandleonItemSelled(InventoryItem item, int sellItemCount) {
		if (OnItemSelled != null) {
			// A null item yields no event.
			if (item == null) return;

			// Carries the item prototype's tid and the number sold.
			ItemChangedEventArgs args = new ItemChangedEventArgs(item.Prototype.tid, sellItemCount);
			OnItemSelled(GameEvent.SellItem, args);
		}
	}

	private void HandleonItemUsed(InventoryItem item, int useItemCount) {
		if (OnItemUsed != null) {
			if (item == null) return;

			// Carries the item prototype's tid and the number used.
			ItemChangedEventArgs args = new ItemChangedEventArgs(item.Prototype.tid, useItemCount);
			OnItemUsed(GameEvent.UseItem, args);
		}
	}

	private void HandleonItemPurchased(int tid, InventoryItem item, ErrorCode errorCode, ItemPurchasedEventArgs args) {
		// Only ErrorCode.SUCCESS goes on; the args are passed through as the purchase event
		// supplied them.
		if (errorCode != ErrorCode.SUCCESS) {
			return;
		}

		if (OnItemBuy != null) {
			OnItemBuy(GameEvent.BuyItem, args);
		}
	}

	private void HandleonFightReady() {
		if (OnEnterFight != null) {
			// Fight readiness is reported as EnterFight with a null payload.
			OnEnterFight(GameEvent.EnterFight, null);
		}
	}

	private void HandleonFightExit() {
		if (OnExitFight != null) {
			OnExitFight(GameEvent.ExitFight, null);
		}
	}

	/// <summary>
	/// WIN raises OnFightWin, and every other result raises OnFightLose. OnFightOver follows in
	/// both cases, so subscribers always see win or lose first, with the same response object.
	/// </summary>
	private void HandleonCommitFightResponse(GpCommitFightRsp rsp) {
		FightResultType result = rsp.result;

		if (result == FightResultType.WIN) {
			if (OnFightWin != null) {
				OnFightWin(GameEvent.FightWin, rsp);
			}
		}
		else {
			if (OnFightLose != null) {
				OnFightLose(GameEvent.FightLose, rsp);
			}
		}

		if (OnFightOver != null) {
			OnFightOver(GameEvent.FightOver, rsp);
		}
	}

	private void HandleonFightEvent(BaseEventArgs args) {

		// Dispatch compares exact runtime types, so a subclass of FightEventArgs would fall
		// through to the warning branch. EffectEventArgs are accepted and ignored.
		var type = args.GetType();

		if (type == typeof(FightEventArgs))
			HandleFightEvent(args as FightEventArgs);
		else if (type == typeof(EffectEventArgs)) {
		} else if (type == typeof(ComboEventArgs))
			HandleComboEvent(args as ComboEventArgs);
		else
			CLog.LogWarning("Unknown event type: " + type);
	}

	private void HandleComboEvent(ComboEventArgs args) {
		// Only the player's combos are reported.
		if (args.isPlayer) {
			if (OnCombo != null) {
				OnCombo(GameEvent.Combo, args);
			}
		}
	}

	/// <summary>
	/// Opponent results are ignored. Each group raises its general event and then its perfect
	/// variant: PerfectBlock raises OnBlock and then OnPerfectBlock, while a plain Block raises
	/// only OnBlock. DeflectEarly and DeflectLate raise only OnDeflect.
	/// </summary>
	private void HandleFightEvent(FightEventArgs args) {
		bool isPlayer = args.isPlayer;

		if (isPlayer) {
			switch (args.result) {
			case AttackResult.Block:
			case AttackResult.PerfectBlock:
				// 格挡
				if (OnBlock != null) {
					OnBlock(GameEvent.Block, args);
				}

				if (args.result == AttackResult.PerfectBlock) {
					if (OnPerfectBlock != null) {
						OnPerfectBlock(GameEvent.PerfectBlock, args);
					}
				}
				break;

			case AttackResult.Dodge:
			case AttackResult.PerfectDodge:
				// 闪避
				if (OnDodge != null) {
					OnDodge(GameEvent.Dodge, args);
				}

				if (args.result == AttackResult.PerfectDodge) {
					if (OnPerfectDodge != null) {
						OnPerfectDodge(GameEvent.PerfectDodge, args);
					}
				}
				break;

			case AttackResult.PerfectDeflect:
			case AttackResult.DeflectEarly:
			case AttackResult.DeflectLate:
				//  反弹
				if (OnDeflect != null) {
					OnDeflect(GameEvent.Deflect, args);
				}

				if (args.result == AttackResult.PerfectDeflect) {
					if (OnPerfectDeflect != null) {
						OnPerfectDeflect(GameEvent.PerfectDeflect, args);
					}
				}
				break;

			default:
				break;
			}
		}
	}

	/// <summary>
	/// The payload is cast to AttackMove, and OnSpecial fires when that move is flagged isSpecial.
	/// The original object is passed on.
	/// </summary>
	private void HandleonAttackFinishingBegin(AnimationController controller, object passby, float time, float originalTime) {
		AttackMove attackMove = passby as AttackMove;

		if (attackMove.isSpecial && OnSpecial != null) {
			OnSpecial(GameEvent.Special, passby);
		}
	}

	/// <summary>
	/// Reads the fight manager and stage without null checks; it is attached only after
	/// StartListenFightEvents has confirmed that both exist.
	/// </summary>
	private void HandleonSpellCast(AnimationController controller, object passby) {
		FightMgr mgr = FightMgr.Instance;
		FightStage stage = FightStage.Instance;

		FightStatisticsMonitor monitor = mgr.FightStatisticsMonitor;

		// A special cast while the opponent is not stunned is first counted in the fight
		// statistics monitor, and only then reported as OnSpecial.
		if (stage.opponetController.IsStunning == false) {
			monitor.AddSpecialWhenNotStunCount(null);
		}

		// 释放必杀
		if (OnSpecial != null) {
			OnSpecial(GameEvent.Special, passby);
		}
	}

	/// <summary>
	/// Monitor statistic events are forwarded unchanged with their FightEventArgs, each under its
	/// own GameEvent tag.
	/// </summary>
	private void HandleonBonusAttack(FightEventArgs args) {
		if (OnBonusAttack != null) {
			OnBonusAttack(GameEvent.BonusAttack, args);
		}
	}// 额外攻击

	private void HandleonSpecialWhenNotStun(FightEventArgs args) {
		if (OnSpecialWhenNotStun != null) {
			OnSpecialWhenNotStun(GameEvent.SpecialWhenNotStun, args);
		}
	}// 非硬直情况下发出必杀

	private void HandleonSpecialCounterSpecial(FightEventArgs args) {
		if (OnSpecialCounterSpecial != null) {
			OnSpecialCounterSpecial(GameEvent.SpecialCounterSpecial, args);
		}
	}// 必杀对消

	private void HandleonPerfectBlockSpecial(FightEventArgs args) {
		if (OnPerfectBlockSpecial != null) {
			OnPerfectBlockSpecial(GameEvent.PerfectBlockSpecial, args);
		}
	}// 对方必杀的时候弹反成功

	private void HandleonPerfectDodgeSpecial(FightEventArgs args) {
		if (OnPerfectDodgeSpecial != null) {
			OnPerfectDodgeSpecial(GameEvent.PerfectDodgeSpecial, args);
		}
	}// 对方必杀的时候完美闪避

	#endregion
}
