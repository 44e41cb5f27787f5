/*
 * Drives two HP bars, player 1 for the local player and player 2 for the opponent. Each bar is
 * three stacked sprites whose fillAmount always matches. The component subscribes to FightMgr's
 * ready and HP-change events. An HP change starts a 0.5 s iTween from bar 01's current fill to the
 * new share, and iTween calls back one of four update methods by name. Reduce callbacks show bars
 * 03 and 02 below 0.21 and 0.52, and increase callbacks hide them above. InitHpBar fills both bars
 * and sets icons and info plates.
 */
using UnityEngine;

public class FightNewHpBarMgr : MonoBehaviour
{
	/// <summary>
	/// Tags pick one of the four iTween callbacks: 1 and 2 act on player 1's bar, 11 and 12 on
	/// player 2's.
	/// </summary>
	private const int TAG_DEFENDER_REDUCE = 1;
	private const int TAG_DEFENDER_INCREASE = 2;
	private const int TAG_ATTACKER_REDUCE = 11;
	private const int TAG_ATTACKER_INCREASE = 12;
	/// <summary>
	/// Set by the most recent Awake; Instance returns whichever component woke last.
	/// </summary>
	private static FightNewHpBarMgr s_instance;

	private Transform m_player1;
	private Transform m_player2;
	
	private Transform m_player1IconRoot;
	private Transform m_player2IconRoot;
	
	private UISprite m_player1Bar01;
	private UISprite m_player1Bar02;
	private UISprite m_player1Bar03;
	private UISprite m_player1Icon;
	private AniformInfo m_defenderInfo;

	private UISprite m_player2Bar01;
	private UISprite m_player2Bar02;
	private UISprite m_player2Bar03;
	private UISprite m_player2Icon;
	private AniformInfo m_attackerInfo;

	private bool m_isStarted;

	public static FightNewHpBarMgr Instance
	{
		get { return s_instance; }
	}
	
	private void Awake()
	{
		s_instance = this;
	}

	private void OnEnable()
	{
		// Subscribes on enable and unsubscribes on disable, so a re-enabled bar never gets doubled
		// handlers.
		FightMgr.Instance.onFightReady += FightReadyHandler;
		FightMgr.Instance.onHpChanged += HpChangeHandler;
		
		// The first OnEnable runs before Start has looked up the children, so only re-enables
		// schedule a reset.
		if (m_isStarted)
		{
			Invoke("InitHpBar", 0.6f);
		}
	}

	private void OnDisable()
	{
		FightMgr.Instance.onFightReady -= FightReadyHandler;
		FightMgr.Instance.onHpChanged -= HpChangeHandler;
	}

	private void Start()
	{
		// These children must exist under this transform; their sprites and plates are looked up
		// by path once here.
		m_player1 = transform.FindChild("Player1");
		m_player2 = transform.FindChild("Player2");
		
		m_player1IconRoot = transform.FindChild("Player1Icon");
		m_player2IconRoot = transform.FindChild("Player2Icon");

		m_player1Bar01 = m_player1.FindChild("HpBar01").GetComponent<UISprite>();
		m_player1Bar02 = m_player1.FindChild("HpBar02").GetComponent<UISprite>();
		m_player1Bar03 = m_player1.FindChild("HpBar03").GetComponent<UISprite>();
		m_player1Icon = m_player1IconRoot.FindChild("playerPlate/Icon").GetComponent<UISprite>();
		m_defenderInfo = m_player1IconRoot.FindChild("AniformPlate").GetComponent<AniformInfo>();
		
		m_player2Bar01 = m_player2.FindChild("HpBar01").GetComponent<UISprite>();
		m_player2Bar02 = m_player2.FindChild("HpBar02").GetComponent<UISprite>();
		m_player2Bar03 = m_player2.FindChild("HpBar03").GetComponent<UISprite>();
		m_player2Icon = m_player2IconRoot.FindChild("playerPlate/Icon").GetComponent<UISprite>();
		m_attackerInfo = m_player2IconRoot.FindChild("AniformPlate").GetComponent<AniformInfo>();
		
		InitHpBar();
		
		m_isStarted = true;
	}

	private void FightReadyHandler()
	{
		Invoke("InitialHp", 0.7f);
	}
	
	public void InitialHp()
	{
		// Calls the reduce callbacks directly so the stacked layers match the starting share, e.g.
		// 40/100 HP gives 0.4, showing bar 02 and leaving bar 03 hidden.
		FightRuntimeInfo player = FightMgr.Instance.Player.runtime;
		float fillValue = ((float)player.hp / (float)player.properties.totalHP);
		// player animation
		OnUpdateDefenderReduce(fillValue);
		
		FightRuntimeInfo opp = FightMgr.Instance.Opponent.runtime;
		float fillValueOpp = ((float)opp.hp / (float)opp.properties.totalHP);
		OnUpdateAttackerReduce(fillValueOpp);
		
		// Clearing the maxima lets the next HP change relearn each side's total.
		playerHpMax = 0;
		opponentHpMax = 0;
	}
	
	int playerHpMax;
	int opponentHpMax;
	
	/// <summary>
	/// The divisor is the largest total seen since InitialHp, so a total that rose from 100 to 120
	/// and fell back still divides by 120. Equal old and new HP takes the increase path.
	/// </summary>
	void HpChangeHandler(FightRuntimeInfo runtime, int oldHp, int newHp)
	{
		float fillValue = ((float)newHp / (float)runtime.properties.totalHP);
		if(runtime.isPlayer)
		{
			if(playerHpMax < runtime.properties.totalHP)
			{
				playerHpMax = runtime.properties.totalHP;
			}
			fillValue = ((float)newHp / (float)playerHpMax);
			
			if(oldHp > newHp)
			{
				ModifyHpBar(fillValue, TAG_DEFENDER_REDUCE);
				
			}
			else
			{
				ModifyHpBar(fillValue, TAG_DEFENDER_INCREASE);
			}
		}
		else
		{
			if(opponentHpMax < runtime.properties.totalHP)
			{
				opponentHpMax = runtime.properties.totalHP;
			}
			fillValue = ((float)newHp / (float)opponentHpMax);
			
			if(oldHp > newHp)
			{
				ModifyHpBar(fillValue, TAG_ATTACKER_REDUCE);
			}
			else
			{
				ModifyHpBar(fillValue, TAG_ATTACKER_INCREASE);
			}
		}
	}

	private void ModifyHpBar(float fillValue, int tag)
	{
		switch(tag)
		{
			case TAG_ATTACKER_INCREASE:
				// The "onupdate" name is called on this object with each interpolated value; the
				// start is read from bar 01 because all three bars share one fill.
				iTween.ValueTo(
					base.gameObject,
					iTween.Hash("from", m_player2Bar01.fillAmount, "to", fillValue, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "OnUpdateAttackerIncrease"));
				break;
			case TAG_ATTACKER_REDUCE:
				iTween.ValueTo(
					base.gameObject,
					iTween.Hash("from", m_player2Bar01.fillAmount, "to", fillValue, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "OnUpdateAttackerReduce"));
				break;
			case TAG_DEFENDER_INCREASE:
				iTween.ValueTo(
					base.gameObject,
					iTween.Hash("from", m_player1Bar01.fillAmount, "to", fillValue, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "OnUpdateDefenderIncrease"));
				break;
			case TAG_DEFENDER_REDUCE:
				iTween.ValueTo(
					base.gameObject,
					iTween.Hash("from", m_player1Bar01.fillAmount, "to", fillValue, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "OnUpdateDefenderReduce"));
				break;
		}
	}
	
	public void OnUpdateAttackerIncrease(float val) {
		// Moving up past a threshold hides that layer, e.g. rising to 0.3 hides bar 03 but keeps
		// bar 02.
		if (val > 0.21 && m_player2Bar03.gameObject.activeSelf) {
			m_player2Bar03.gameObject.SetActive(false);
		}
		if (val > 0.52 && m_player2Bar02.gameObject.activeSelf) {
			m_player2Bar02.gameObject.SetActive(false);
		}
		
		m_player2Bar01.fillAmount = val;
		m_player2Bar02.fillAmount = val;
		m_player2Bar03.fillAmount = val;
	}

	public void OnUpdateAttackerReduce(float val) {
		// Moving down past a threshold shows that layer again, e.g. falling to 0.3 shows bar 02
		// while bar 03 stays hidden.
		if (val < 0.21 && m_player2Bar03.gameObject.activeSelf == false) {
			m_player2Bar03.gameObject.SetActive(true);
		}
		if (val < 0.52 && m_player2Bar02.gameObject.activeSelf == false) {
			m_player2Bar02.gameObject.SetActive(true);
		}
		
		m_player2Bar01.fillAmount = val;
		m_player2Bar02.fillAmount = val;
		m_player2Bar03.fillAmount = val;
	}
	
	public void OnUpdateDefenderIncrease(float val) {
		if (val > 0.21 && m_player1Bar03.gameObject.activeSelf) {
			m_player1Bar03.gameObject.SetActive(false);
		}
		if (val > 0.52 && m_player1Bar02.gameObject.activeSelf) {
			m_player1Bar02.gameObject.SetActive(false);
		}
		
		m_player1Bar01.fillAmount = val;
		m_player1Bar02.fillAmount = val;
		m_player1Bar03.fillAmount = val;
	}
	
	public void OnUpdateDefenderReduce(float val) {
		if (val < 0.21 && m_player1Bar03.gameObject.activeSelf == false) {
			m_player1Bar03.gameObject.SetActive(true);
		}
		if (val < 0.52 && m_player1Bar02.gameObject.activeSelf == false) {
			m_player1Bar02.gameObject.SetActive(true);
		}
		
		m_player1Bar01.fillAmount = val;
		m_player1Bar02.fillAmount = val;
		m_player1Bar03.fillAmount = val;
	}

	public void InitHpBar()
	{
		// full Hp Bar
		m_player1Bar01.fillAmount = 1.0f;
		m_player1Bar02.fillAmount = 1.0f;
		m_player1Bar03.fillAmount = 1.0f;
		
		m_player2Bar01.fillAmount = 1.0f;
		m_player2Bar02.fillAmount = 1.0f;
		m_player2Bar03.fillAmount = 1.0f;
		
		// A full bar is above both thresholds, so only bar 01 stays visible.
		m_player1Bar02.gameObject.SetActive(false);
		m_player1Bar03.gameObject.SetActive(false);
		
		m_player2Bar02.gameObject.SetActive(false);
		m_player2Bar03.gameObject.SetActive(false);

		// Init character UI
		OpponentInfo oppInfo = FightMgr.Instance.OpponentInfo;
		FightPlayerInfo playerInfo = FightMgr.Instance.GetPlayer(0);
		FightPlayerInfo opponentInfo = FightMgr.Instance.GetPlayer(1);

		// Set Icon By image
		PlayerDataMgr.Instance.SetIconToSprite(m_player1Icon, PlayerDataMgr.Instance.UserIcon);
		PlayerDataMgr.Instance.SetIconToSprite(m_player2Icon, oppInfo.ownerIcon);
		
		m_defenderInfo.Refresh(PlayerDataMgr.Instance.CurrentCharacterWrapper);
		m_attackerInfo.Refresh(FightMgr.Instance.Opponent.character);
	}
}
