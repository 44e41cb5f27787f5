/*
 * Routes each server message, by the message id in its head, to the game system that handles that
 * response, mostly through static singleton instances. NetworkClient.WaitForRequest calls
 * DispatcherMessage once for every message in a response package, after it updates its sequence
 * id. Error messages go to HandleMessageError, which shows exit prompts for login conflicts and
 * invalid sessions and always fires the client state machine's MessageError trigger. A successful
 * account deletion closes all screens, clears every PlayerPrefs key, raises OnUserDeleted and then
 * logs in again.
 */
using System;
using com.belnera.smash.proto;

public class MessageDispatcher {
	
	static bool isSessionInvalid = false;
	/// <summary>
	/// Raised after a successful user deletion, once ResetGame has run and before the relogin
	/// starts; null means no listener.
	/// </summary>
	public static System.Action OnUserDeleted = null;

    public MessageDispatcher() { }

	/// <summary>
	/// Handlers read msg themselves; this method only picks one from the head's message id and
	/// never reads the body. Ids without a case are only logged.
	/// </summary>
	public static void DispatcherMessage(Message msg)
	{
        
		switch(msg.head.message_id)
		{
		case (MessageId.VERSION_RSP):
			GameCore.Instance.HandleVersionRsp(msg);
			break;
		case (MessageId.GP_USERDATA_RSP):
			PlayerDataMgr.Instance.HandleGpUserDataRsp(msg);
			break;
		case (MessageId.GP_USERDATA_UPDATE_RSP):
			PlayerDataMgr.Instance.HandleGpUserDataUpdateRsp(msg);
			break;
		case (MessageId.GP_COMMIT_FIGHT_RSP):
			FightMgr.Instance.HandleCommitFightRsp(msg);
			break;
		case (MessageId.GP_LIST_CHARACTER_RSP):
			OpponentMgr.Instance.HandleGpListCharacterRsp(msg);
			break;
		case (MessageId.GP_CHARACTER_DATA_RSP):
            // During a daily fight the character data goes to both the player data manager and the
            // opponent manager, in that order; in every other fight type only the opponent manager
            // gets it.
            if (ScreenOpponentMgr.Instance.CurrentScene.SelectedFightType.fightType == ScreenOpponentMgr.FightType.DAILY_FIGHT) {
                PlayerDataMgr.Instance.DailyFightResponse(msg);
            }
            OpponentMgr.Instance.HandleGpCharacterDataRsp(msg); 
			break;
		case (MessageId.GP_CHARACTER_CREATE_RSP):
			InitMonsterObject.Instance.HandleMonsterSelectRsp(msg);
			break;
        case (MessageId.LOGIN_RSP):
            LoginMgr.Instance.HandleLoginRsp(msg);
            break;
        case MessageId.LOGIN_PLATFORM_BINDING_RSP:
            LoginMgr.Instance.HandlePlatformBinding(msg);
            break;
		case MessageId.LOGIN_LINKCODE_RSP:
            LoginMgr.Instance.HandleLinkcodeRsp(msg);
            break;
		case MessageId.LOGIN_LINKCODE_SUBMIT_RSP:
            LoginMgr.Instance.HandleLinkcodeSubmit(msg);
            break;
		case MessageId.GP_SELECT_ICON_RSP:
            // The tutorial icon pool takes priority whenever it exists; otherwise the icon
            // selection dialog handles the reply.
            if (TutorialIconPool.Instance != null)
                TutorialIconPool.handleIconSelectRsp(msg);
            else
                DialogSelectIcon.Instance.handleIconSelectRsp(msg);
            break;
		case MessageId.LOGIN_SOCIAL_BINDING_RSP:
            LoginMgr.Instance.HandleSocialNetworkBinding(msg);
            break;
		case (MessageId.GP_FRIEND_JUDGE_RSP):
			OpponentMgr.Instance.HandleFriendJudgeRsp(msg);
			break;
		case (MessageId.GP_ITEM_USE_RSP):
			PlayerDataMgr.Instance.Inventory.HandleGpItemUseRsp(msg);
			break;
		case (MessageId.GP_ITEM_BUY_RSP):
			PlayerDataMgr.Instance.HandleGpItemBuyRsp(msg);
			break;
		case (MessageId.GP_ITEM_SELL_RSP):
			PlayerDataMgr.Instance.Inventory.HandleGpItemSellRsp(msg);
			break;
		case (MessageId.GP_TANK_USE_RSP):
			HealingMgr.Instance.HandleGpTankUseRsp(msg);
			break;
		case (MessageId.GP_CHANGE_CHARACTER_NAME_RSP):
			PlayerDataMgr.Instance.Inventory.HandleChangeNameRsp(msg);
			break;
		case (MessageId.GP_BAG_UNLOCK_RSP):
			PlayerDataMgr.Instance.HandleBagSlotUnlockRsp(msg);
			break;
		case MessageId.ERROR:
			HandleMessageError(msg);
			break;
		case MessageId.GP_MESSAGE_RSP:
			BroadCastMgr.Instance.HandleBroadCastMsg(msg);
			break;
		case (MessageId.GP_EMAIL_ITEM_RSP):
			BroadCastMgr.Instance.HandleEmailItemRsp(msg);
			break;
		case (MessageId.GP_GUARDIAN_KEEPER_RSP):
			GuardianListPanel.Instance.GuradianListResponse(msg);
			break;
		case (MessageId.GP_SLOT_BUY_RSP):
			PlayerDataMgr.Instance.HandleSlotBuy(msg);
			break;
		case (MessageId.GP_SLOT_CLEAR_RSP):
			PlayerDataMgr.Instance.HandleSlotClear(msg);
			break;
		case MessageId.GP_LEADERBOARD_JOCKEY_RSP:
			// The reply goes to the personal or the global panel according to the leaderboard grid
			// currently selected; if that panel has no instance, the reply is dropped without a
			// log.
			if (JockeyListPanel.Instance != null && LeaderboardCurrentGrid.Instance.selectGrid == LeaderboardCurrentGrid.SelectName.My)
			{
				JockeyListPanel.Instance.JockeyListResponse(msg);
			}
			
			if (JockeyListGlobalPanel.Instance != null && LeaderboardCurrentGrid.Instance.selectGrid == LeaderboardCurrentGrid.SelectName.Global)
			{
				JockeyListGlobalPanel.Instance.JockeyListResponse(msg);
			}
			
			break;
		case MessageId.GP_LEADERBOARD_ANIFORM_RSP:			
			if (AniformListPanel.Instance != null && LeaderboardCurrentGrid.Instance.selectGrid == LeaderboardCurrentGrid.SelectName.My)
			{
				AniformListPanel.Instance.AniformListResponse(msg);
			}

			
			if (AniformListGlobalPanel.Instance != null && LeaderboardCurrentGrid.Instance.selectGrid == LeaderboardCurrentGrid.SelectName.Global)
			{
				AniformListGlobalPanel.Instance.AniformListResponse(msg);
			}
			
			break;
		case MessageId.PAYMENT_QUERY_RSP:
			PaymentMessage.HandlePaymentQueryRsp(msg);
			break;
		case (MessageId.GP_SKIN_BUY_RSP):
			PlayerDataMgr.Instance.HandleSkinBuyRsp(msg);
			break;
		case (MessageId.GP_SKIN_EQUIP_RSP):
			PlayerDataMgr.Instance.HandleSkinEquipRsp(msg);
			break;
		case (MessageId.GP_FEEDBACK_RSP):
			FeedbackMgr.Instance.HandleFeedbackRSP(msg);
			break;
		case (MessageId.GP_REVIVE_RSP):
			FightMgr.Instance.HandleReviveRsp(msg);
			break;
		case (MessageId.GP_ACHIEVEMENT_TAG_RSP):
			AchievementMgr.Instance.HandleAchievementRSP(msg);
			break;
		case (MessageId.Gp_ACHIEVEMENT_REWARD_RSP):
			AchievementScreenMgr.Instance.HandlerAchievementRewardRsp(msg);
			break;
		case (MessageId.GP_DAILYREWARD_RSP):
			PlayerDataMgr.Instance.HandleDailyRewardClaimed(msg);
			break;
		case MessageId.GP_MISSION_REQUEST_RSP:
			MissionReqRsp.HandleMissionRequestRsp(msg);
			break;
		case MessageId.GP_MISSION_COMMIT_PROGRESS_RSP:
			MissionReqRsp.HandleMissionCommitProgressRsp(msg);
			break;
		case MessageId.GP_MISSION_REWARD_RSP:
			MissionReqRsp.HandleMissionRewardRsp(msg);
			break;
		case MessageId.GP_MISSION_CHECK_RSP:
			MissionReqRsp.HandleMissionCheckRsp(msg);
			break;
		
		case (MessageId.GP_AMAZON_PURCHASE_RSP):
			AmazonClientIAPManager.Instance.HandleAmazonPurchaseRSP(msg);
			break;
		case (MessageId.GP_FREEGIFT_RSP):
			FreeGiftMgr.Instance.HandleFreeGiftRsp(msg);
			break;
		case (MessageId.GP_FESTIVAL_RSP):
			FestivalMgr.Instance.HandleFestivalRsp(msg);
			break;
		case (MessageId.GP_GARRELIN_PURCHASE_RSP):
			GARRELINClientIAPManager.Instance.HandleGARRELINPurchaseRSP(msg);
			break;
        case (MessageId.GP_NEW_LIST_CHARACTER_RSP):
            OpponentMgr.Instance.HandleNewCharacterList(msg);
            break;
		case (MessageId.GP_SKILLTREE_ADD_POINT_RSP):
			SkillTreeReqRsp.HandleSkillTreeAddPointRsp(msg);
			break;
		case (MessageId.GP_TUTORIAL_DATA_RSP):
            InitMonsterObject.HandleTutorialDataRsp(msg);
			break;
        case MessageId.LOGIN_USER_DELETE_RSP:
			// Only a successful deletion acts; a failed one falls through silently. ResetGame
			// wipes PlayerPrefs, so the user and session ids that NetworkClient reloads before
			// each send read as missing, and user_id is left off the next head because it reads as
			// 0.
			if(msg.head.error_code == ErrorCode.SUCCESS)
			{
				ResetGame();
				if(OnUserDeleted != null)
				{
					OnUserDeleted();
				}
				ReloginAfterDeleteAccount();
			}
            break;
		case (MessageId.LOGIN_SMART_RSP):
            SmartLoginMgr.Instance.HandleSmartLoginRsp(msg);
            // Music is initialized only after the smart login reply has been handled.
            GameCore.Instance.InitializeMusic();
            break;
        default:
            CLog.Log("don't handlered message===" + msg);
            break;
        }
	}
	
	private static void HandleMessageError(Message msg)
	{
		// When the head carries no error code, only the log below is written, but the state
		// machine trigger at the end still fires.
		if(msg.head.error_codeSpecified)
		{
			ErrorCode code = msg.head.error_code;
			// A localization key built from the enum name, e.g. INVALID_MESSAGE_SID gives
			// "Error_INVALID_MESSAGE_SID"; only that case uses it.
			string errSt = "Error_" + code;
			switch(code)
			{
                case ErrorCode.LOGIN_EXISTED:
				// When key filtering is in Allow mode and a controller manager exists, screen
				// operation is re-enabled and the key filter closed before the box is shown.
				if(AbstractController.filterMode == AbstractController.FilterMode.Allow && ControllerMgr.Instance != null)
				{
					TUIScreenMgr.EnableOperation();
					ControllerMgr.CloseKeyFilter();
				}
                    // The prompt is formatted with the stored user name, and its callback is
                    // ExitGame.
                    MessageBox.Show(string.Format(Localization.Localize("SignIn_Hint_03"), PlayerDataMgr.Instance.UserName),
                                    string.Empty,
                                    ExitGame);
                    break;
				case ErrorCode.SESSION_INVALID:
					MessageBox.Show(Localization.Localize("Error_SESSION_INVALID"),
					                string.Empty,
					                ExitGame);
					break;
                // Only a warning here: after dispatch, NetworkClient resyncs its sequence id from
                // this message's body and treats the request as failed.
                case ErrorCode.INVALID_MESSAGE_SID:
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
	
	/// <summary>
	/// Signs out of any platform tied to the current login type, then logs in again: a local login
	/// when the delete button recorded a common login, otherwise a smart login.
	/// </summary>
	public static void ReloginAfterDeleteAccount()
	{
		if(PlatformMgr.GetPlatformByLoginType() != null)
		{
            PlatformMgr.GetPlatformByLoginType().StartPlatformSignOut();
		}
		if(AccountDeleteBtn.loginType == LoginType.LOGIN_COMMON)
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
	
	/// <summary>
	/// Signs out of the login platform if there is one, lets GameCore exit, then quits the Unity
	/// application.
	/// </summary>
	public static void ExitGame()
	{
		if (PlatformMgr.GetPlatformByLoginType() != null) {
			PlatformMgr.GetPlatformByLoginType ().StartPlatformSignOut ();
		}

		GameCore.Instance.Exit ();
        UnityEngine.Application.Quit (); 
	}
	
	/// <summary>
	/// Closes all screens and deletes every PlayerPrefs key, including the user and session ids
	/// that NetworkClient reads, so the next request goes out without the old identity.
	/// </summary>
	public static void ResetGame()
	{
		TUIScreenMgr.Instance.CloseAllScreens(true);
		UnityEngine.PlayerPrefs.DeleteAll ();
	}
	

}
