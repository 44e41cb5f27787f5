using System;
using belnera.smash;
using com.belnera.smash.proto;

public class MessageDispatcher {
	
	static bool isSessionInvalid = false;
	public static System.Action OnUserDeleted = null;

    public MessageDispatcher() { }

	public static void DispatcherMessage(Message msg)
	{
        
		switch(msg.head.message_id)
		{
		case (MessageId.S2C_VERSION_RSP):
			GameCore.Instance.HandleVersionRsp(msg);
			break;
		case (MessageId.S2C_GP_USER_DATA_RSP):
			PlayerDataMgr.Instance.HandleGpUserDataRsp(msg);
			break;
		case (MessageId.S2C_UPDATE_USER_DATA_RSP):
			PlayerDataMgr.Instance.HandleGpUserDataUpdateRsp(msg);
			break;
		case (MessageId.S2C_COMMIT_FIGHT_RSP):
			FightMgr.Instance.HandleCommitFightRsp(msg);
			break;
		case (MessageId.S2C_GP_CHARACTER_LIST_RSP):
			OpponentMgr.Instance.HandleGpListCharacterRsp(msg);
			break;
		case (MessageId.S2C_GP_CHARACTER_DATA_RSP):
            if (ScreenOpponentMgr.Instance.CurrentScene.SelectedFightType.fightType == ScreenOpponentMgr.FightType.DAILY_FIGHT) {
                PlayerDataMgr.Instance.DailyFightResponse(msg);
            }
            OpponentMgr.Instance.HandleGpCharacterDataRsp(msg); 
			break;
		case (MessageId.S2C_MONSTER_SELECT_RSP):
			InitMonsterObject.Instance.HandleMonsterSelectRsp(msg);
			break;
        case (MessageId.S2C_LOGIN_RSP):
            LoginMgr.Instance.HandleLoginRsp(msg);
            break;
        case MessageId.S2C_SOCIAL_NETWORK_BINDING_RSP:
            LoginMgr.Instance.HandlePlatformBinding(msg);
            break;
		case MessageId.S2C_LINKCODE_RSP:
            LoginMgr.Instance.HandleLinkcodeRsp(msg);
            break;
		case MessageId.S2C_LINKCODE_SUBMIT:
            LoginMgr.Instance.HandleLinkcodeSubmit(msg);
            break;
		case MessageId.S2C_ICON_SELECT_RSP:
            TutorialIconPool.handleIconSelectRsp(msg);
            break;
		case MessageId.S2C_SOCIAL_NETWORK_BINDING:
            LoginMgr.Instance.HandleSocialNetworkBinding(msg);
            break;
		case (MessageId.S2C_FRIEND_CHARACTER_JUDGE_RSP):
			OpponentMgr.Instance.HandleFriendJudgeRsp(msg);
			break;
		case (MessageId.S2C_GP_ITEM_USE_RSP):
			PlayerDataMgr.Instance.Inventory.HandleGpItemUseRsp(msg);
			break;
		case (MessageId.S2C_GP_ITEM_BUY_RSP):
			PlayerDataMgr.Instance.HandleGpItemBuyRsp(msg);
			break;
		case (MessageId.S2C_GP_ITEM_SELL_RSP):
			PlayerDataMgr.Instance.Inventory.HandleGpItemSellRsp(msg);
			break;
		case (MessageId.S2C_GP_TANK_USE_RSP):
			HealingMgr.Instance.HandleGpTankUseRsp(msg);
			break;
		case (MessageId.S2C_GP_CHANGE_NAME_RSP):
			PlayerDataMgr.Instance.Inventory.HandleChangeNameRsp(msg);
			break;
		case (MessageId.S2C_AUTO_UPGRADE_STATE_RSP):
			break;
		case (MessageId.S2C_GP_BAG_SLOT_UNLOCK_RSP):
			PlayerDataMgr.Instance.HandleBagSlotUnlockRsp(msg);
			break;
		case MessageId.MSG_ERROR:
			HandleMessageError(msg);
			break;
		case MessageId.S2C_BROADCAST_MSG:
			BroadCastMgr.Instance.HandleBroadCastMsg(msg);
			break;
		case (MessageId.S2C_GP_EMAIL_ITEM_RSP):
			BroadCastMgr.Instance.HandleEmailItemRsp(msg);
			break;
		case (MessageId.S2C_GUARDIAN_LIST_RSP):
			GuardianListPanel.Instance.GuradianListResponse(msg);
			break;
		case (MessageId.S2C_GP_SLOT_BUY_RSP):
			PlayerDataMgr.Instance.HandleSlotBuy(msg);
			break;
		case (MessageId.S2C_GP_SLOT_CLEAR_RSP):
			PlayerDataMgr.Instance.HandleSlotClear(msg);
			break;
		case MessageId.S2C_BROADCAST_SYSTEM:
			break;
		case MessageId.S2C_JOCKEY_LIST_RSP:
			if (JockeyListPanel.Instance != null && LeaderboardCurrentGrid.Instance.selectGrid == LeaderboardCurrentGrid.SelectName.My)
			{
				JockeyListPanel.Instance.JockeyListResponse(msg);
			}
			
			if (JockeyListGlobalPanel.Instance != null && LeaderboardCurrentGrid.Instance.selectGrid == LeaderboardCurrentGrid.SelectName.Global)
			{
				JockeyListGlobalPanel.Instance.JockeyListResponse(msg);
			}
			
			break;
		case MessageId.S2C_ANIFORM_LIST_RSP:			
			if (AniformListPanel.Instance != null && LeaderboardCurrentGrid.Instance.selectGrid == LeaderboardCurrentGrid.SelectName.My)
			{
				AniformListPanel.Instance.AniformListResponse(msg);
			}

			
			if (AniformListGlobalPanel.Instance != null && LeaderboardCurrentGrid.Instance.selectGrid == LeaderboardCurrentGrid.SelectName.Global)
			{
				AniformListGlobalPanel.Instance.AniformListResponse(msg);
			}
			
			break;
		case MessageId.S2C_PAYMENT_QUERY_RSP:
			PaymentMessage.HandlePaymentQueryRsp(msg);
			break;
		case (MessageId.S2C_GP_SKIN_BUY_RSP):
			PlayerDataMgr.Instance.HandleSkinBuyRsp(msg);
			break;
		case (MessageId.S2C_GP_SKIN_EQUIP_RSP):
			PlayerDataMgr.Instance.HandleSkinEquipRsp(msg);
			break;
		case (MessageId.S2C_FEEDBACK_RSP):
			FeedbackMgr.Instance.HandleFeedbackRSP(msg);
			break;
		case (MessageId.S2C_REVIVE_RSP):
			FightMgr.Instance.HandleReviveRsp(msg);
			break;
		case (MessageId.S2C_ACHIEVEMENT_RSP):
			AchievementMgr.Instance.HandleAchievementRSP(msg);
			break;
		case (MessageId.S2C_GP_ACHIEVEMENT_REWARD_RSP):
			AchievementScreenMgr.Instance.HandlerAchievementRewardRsp(msg);
			break;
		case (MessageId.S2C_GP_DAILY_REWARD_RSP):
			PlayerDataMgr.Instance.HandleDailyRewardClaimed(msg);
			break;
		case MessageId.S2C_MISSION_REQUEST_RSP:
			MissionReqRsp.HandleMissionRequestRsp(msg);
			break;
		case MessageId.S2C_MISSION_COMMIT_PROGRESS_RSP:
			MissionReqRsp.HandleMissionCommitProgressRsp(msg);
			break;
		case MessageId.S2C_MISSION_REWARD_RSP:
			MissionReqRsp.HandleMissionRewardRsp(msg);
			break;
		case MessageId.S2C_MISSION_CHECK_RSP:
			MissionReqRsp.HandleMissionCheckRsp(msg);
			break;
		
		case (MessageId.S2C_AMAZON_PURCHASE_RSP):
			AmazonClientIAPManager.Instance.HandleAmazonPurchaseRSP(msg);
			break;
		case (MessageId.S2C_FREE_COINS_RSP):
			FreeGiftMgr.Instance.HandleFreeGiftRsp(msg);
			break;
		case (MessageId.S2C_FESTIVAL_RSP):
			FestivalMgr.Instance.HandleFestivalRsp(msg);
			break;
		case (MessageId.S2C_GARRELIN_PURCHASE_RSP):
			GARRELINClientIAPManager.Instance.HandleGARRELINPurchaseRSP(msg);
			break;
        case (MessageId.S2C_NEW_CHARACTER_LIST_RSP):
            OpponentMgr.Instance.HandleNewCharacterList(msg);
            break;
		case (MessageId.S2C_SKILL_TREE_ADD_POINT_RSP):
			SkillTreeReqRsp.HandleSkillTreeAddPointRsp(msg);
			break;
		case (MessageId.S2C_TUTORIAL_DATA_RSP):
            InitMonsterObject.HandleTutorialDataRsp(msg);
			break;
        case MessageId.SERVER_SESSION_INVALID:
			if(msg.head.error_code == ErrorCode.USER_INVALID)
			{
				ResetGame();
				if(OnUserDeleted != null)
				{
					OnUserDeleted();
				}
				ReloginAfterDeleteAccount();
			}
            break;
		case (MessageId.S2C_SMART_LOGIN_RSP):
            SmartLoginMgr.Instance.HandleSmartLoginRsp(msg);
            GameCore.Instance.InitializeMusic();
            break;
        default:
            CLog.Log("don't handlered message===" + msg);
            break;
        }
	}
	
	private static void HandleMessageError(Message msg)
	{
		if(msg.head.error_codeSpecified)
		{
			ErrorCode code = msg.head.error_code;
			string errSt = "Error_" + code;
			switch(code)
			{
                case ErrorCode.INVALID_USER_DEVICE:
				if(AbstractController.filterMode == AbstractController.FilterMode.Allow && ControllerMgr.Instance != null)
				{
					TUIScreenMgr.EnableOperation();
					ControllerMgr.CloseKeyFilter();
				}
                    MessageBox.Show(string.Format(Localization.Localize("SignIn_Hint_03"), PlayerDataMgr.Instance.UserName),
                                    string.Empty,
                                    ExitGame);
                    break;
				case ErrorCode.SESSION_INVALID:
					MessageBox.Show(Localization.Localize("Error_SESSION_INVALID"),
					                string.Empty,
					                ExitGame);
					break;
                case ErrorCode.INVALID_MSGID:
                    CLog.LogWarning(Localization.Localize(errSt));
                    break;
                default:
                    CLog.LogError (code.ToString());
                    break;
			}
		}
		else
		{
			CLog.LogError("handle message error, errorCode= "+msg.head.error_code+", MessageId = "+msg.head.message_id);
		}
		
		// The state machine must be fired
		ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.MessageError);
	}
	
	public static void ReloginAfterDeleteAccount()
	{
		if(PlatformMgr.GetPlatformByLoginType() != null)
		{
            PlatformMgr.GetPlatformByLoginType().StartPlatformSignOut();
		}
		if(AccountDeleteBtn.loginType == LoginType.LOGIN_TYPE_GUEST)
		{
			SmartLoginMgr.Instance.LocalLogin();
		}
		else
		{
			SmartLoginMgr.Instance.SmartLogin();
            isSessionInvalid = false;
		}
	}
	
	public static void ReturnToMainMenu()
	{
        TUIScreenMgr.Instance.SwitchScreen (UIObjects.UIScreen.Main, false);
	}
	
	public static void ExitGame()
	{
		if (PlatformMgr.GetPlatformByLoginType() != null) {
			PlatformMgr.GetPlatformByLoginType ().StartPlatformSignOut ();
		}

		GameCore.Instance.Exit ();
        UnityEngine.Application.Quit (); 
	}
	
	public static void ResetGame()
	{
		TUIScreenMgr.Instance.CloseAllScreens(true);
		UnityEngine.PlayerPrefs.DeleteAll ();
	}
	

}
