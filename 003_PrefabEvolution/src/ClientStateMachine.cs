/*
 * Singleton wrapper around a Stateless state machine that tracks which client request is in
 * flight. The machine starts in Idle. Each request trigger moves from Idle to a busy state, and
 * that state's response, error or the shared MessageError trigger brings it back to Idle. A fight
 * goes through LoadingFight, then Fighting, and leaving Fighting runs a cleanup hook. Callers can
 * test a trigger with Can before calling Fire.
 */
using Stateless;

public class ClientStateMachine
{
	public enum State
	{
		Init,
		Idle,
		UsingItem,
		BuyingItem,
		SellingItem,
		ListingOpponents,
		LoadingOpponentData,
		LoadingFight,
		Fighting,
		CreatingCharacter,
		RequestMissionReward,
	}

	public enum Trigger
	{
		None,
		MessageError,
		Login,
		Logout,
		UseItemReq,
		UseItemRsp,
		UseItemErr,
		BuyItemReq,
		BuyItemRsp,
		BuyItemErr,
		SellItemReq,
		SellItemRsp,
		SellItemErr,
		ListOpponentsReq,
		ListOpponentsRsp,
		ListOpponentsErr,
		OpponentDataReq,
		OpponentDataRsp,
		OpponentDataErr,
		FightLoadBegin,
		FightLoadAbort,
		FightBegin,
		FightEnd,
		CreateCharacterReq,
		CreateCharacterRsp,
		CreateCharacterErr,
		RequestMissionRewardBegin,
		RequestMissionRewardEnd,
	}

	private StateMachine<State, Trigger> m_sm;
	/// <summary>
	/// Created eagerly; the private constructor builds the machine, so CurrentState is valid from
	/// first access.
	/// </summary>
	private static ClientStateMachine s_instance = new ClientStateMachine();
	public static ClientStateMachine Instance
	{ get{return s_instance;}}

	public State CurrentState { get { return m_sm.State; } }

	private ClientStateMachine()
	{
		Init();
	}

	private void Init()
	{
		StateMachine<State, Trigger> sm = new StateMachine<State, Trigger>(State.Idle);
		// Idle ignores MessageError and FightEnd, so an error or fight end that arrives after
		// returning to Idle is dropped instead of being treated as an unhandled trigger.
		sm.Configure(State.Idle)
		  .Ignore(Trigger.MessageError)
		  .Ignore(Trigger.FightEnd)
		  .Permit(Trigger.UseItemReq, State.UsingItem)
		  .Permit(Trigger.BuyItemReq, State.BuyingItem)
		  .Permit(Trigger.ListOpponentsReq, State.ListingOpponents)
		  .Permit(Trigger.OpponentDataReq, State.LoadingOpponentData)
		  .Permit(Trigger.FightLoadBegin, State.LoadingFight)
		  .Permit(Trigger.CreateCharacterReq, State.CreatingCharacter)
		  .Permit(Trigger.RequestMissionRewardBegin, State.RequestMissionReward)
		  .Permit(Trigger.SellItemReq, State.SellingItem);

		sm.Configure(State.UsingItem)
		  .Permit(Trigger.MessageError, State.Idle)
		  .Permit(Trigger.UseItemErr, State.Idle)
		  .Permit(Trigger.UseItemRsp, State.Idle);

		sm.Configure(State.BuyingItem)
		  .Permit(Trigger.MessageError, State.Idle)
		  .Permit(Trigger.BuyItemErr, State.Idle)
		  .Permit(Trigger.BuyItemRsp, State.Idle);

		// Unlike the other busy states, SellingItem also returns to Idle on another SellItemReq.
		sm.Configure(State.SellingItem)
		  .Permit(Trigger.MessageError, State.Idle)
		  .Permit(Trigger.SellItemErr, State.Idle)
		  .Permit(Trigger.SellItemReq, State.Idle)
		  .Permit(Trigger.SellItemRsp, State.Idle);
		  
		sm.Configure(State.ListingOpponents)
		  .Permit(Trigger.MessageError, State.Idle)
		  .Permit(Trigger.ListOpponentsErr, State.Idle)
		  .Permit(Trigger.ListOpponentsRsp, State.Idle);

		sm.Configure(State.LoadingOpponentData)
		  .Permit(Trigger.MessageError, State.Idle)
		  .Permit(Trigger.OpponentDataErr, State.Idle)
		  .Permit(Trigger.OpponentDataRsp, State.Idle);

		// The only way into Fighting is FightBegin from this state; an abort or error returns to
		// Idle instead.
		sm.Configure(State.LoadingFight)
		  .Permit(Trigger.MessageError, State.Idle)
		  .Permit(Trigger.FightLoadAbort, State.Idle)
		  .Permit(Trigger.FightBegin, State.Fighting);

		sm.Configure(State.Fighting)
		  .OnExit(OnExitFighting)
		  .Permit(Trigger.MessageError, State.Idle)
		  .Permit(Trigger.FightEnd, State.Idle);
		  
		sm.Configure(State.CreatingCharacter)
		  .Permit(Trigger.MessageError, State.Idle)
		  .Permit(Trigger.CreateCharacterErr, State.Idle)
		  .Permit(Trigger.CreateCharacterRsp, State.Idle);
		
		sm.Configure(State.RequestMissionReward)
		  .Permit(Trigger.MessageError, State.Idle)
		  .Permit(Trigger.RequestMissionRewardEnd, State.Idle);

		m_sm = sm;
	}
	
	public bool Can(Trigger trigger)
	{
		return m_sm.CanFire(trigger);
	}

	/// <summary>
	/// Stateless throws when the trigger is neither permitted nor ignored in the current state (for
	/// example, BuyItemReq while in UsingItem), so Can should be checked first when this is
	/// uncertain.
	/// </summary>
	public void Fire(Trigger trigger)
	{
		m_sm.Fire(trigger);
	}

	/// <summary>
	/// After a fight broken by a message error, closes all screens, shows opponent selection and
	/// unloads fight data; a normal FightEnd exit does nothing here.
	/// </summary>
	private void OnExitFighting(StateMachine<State, Trigger>.Transition transition)
	{
		if (transition.Trigger == Trigger.MessageError)
		{
			TUIScreenMgr.Instance.CloseAllScreens(false);
			TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.OpponentSelection, false);
			FightMgr.Instance.UnloadAll();
		}
	}
	
}
