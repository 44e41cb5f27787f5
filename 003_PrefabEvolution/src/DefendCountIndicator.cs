/*
 * Shows the player's remaining dodge or block count in a HUD widget made of a sprite, a count
 * label, a localized info label and an optional control hint. Each frame, Update takes the count
 * from the fight manager's player, unless debug is set, and first calls UpdateDefendCategory. That
 * method picks dodge or block mode from the character config and hides the widget when that mode
 * does not apply. m_currentDefendCount caches the last drawn count, so labels and sprites are
 * rewritten only when the count changes. A category change resets the cache to -1, which forces
 * one redraw.
 */
using UnityEngine;

public class DefendCountIndicator : MonoBehaviour {
	public UISprite uiSprite;
	public UILabel countLabel;
	public UILabel infoLabel;
	public string spriteForDodge;
	public string spriteForBlock;
	public string infoForDodge;
	public string infoForBlock;
	public int spriteMaxCount;
	
	private string SpriteName {
		get {
			return m_isDodge ? spriteForDodge : spriteForBlock;
		}
	}
	
	/// <summary>
	/// True when the active mode's sprite name ends in "_", as decided in Awake, meaning the sprite
	/// is picked from a numbered series.
	/// </summary>
	private bool MutiSprite {
		get {
			return m_isDodge ? m_mutiSpritesForDodge : m_mutiSpritesForBlock;
		}
	}
	
	private string Info {
		get {
			return m_isDodge ? infoForDodge : infoForBlock;
		}
	}
	
	private bool Visible {
		set {
			// Repeated sets with the same value return here, so children, TUIKey focus and the
			// collider are not toggled again.
			if (m_visible == value) {
				return;
			}
			
			m_visible = value;
			NGUITools.SetActive(uiSprite.gameObject, m_visible);
			NGUITools.SetActive(countLabel.gameObject, m_visible);
			NGUITools.SetActive(infoLabel.gameObject, m_visible);
			SetTUIKey(m_visible);
			// A hidden widget also stops receiving clicks.
			collider.enabled = m_visible;
		}
	}
	
	public bool initialDodge;
	public int defendCount;
	public int showCountThreshold = 1;
	public bool debug;
	public GameObject controlLabel;
	
	private DefendCategory m_defendCategory;
	private bool m_isDodge;
	private bool m_mutiSpritesForDodge;
	private bool m_mutiSpritesForBlock;
	/// <summary>
	/// -1 never equals a real count, so the first visible Update always draws.
	/// </summary>
	private int m_currentDefendCount = -1;
	/// <summary>
	/// Starts true so that the first Visible = false from UpdateDefendCategory actually hides the
	/// parts.
	/// </summary>
	private bool m_visible = true;
	
	void Awake() {
		// 图标名称以"_"结尾的，表示由多个带数字后缀的图标构成。
		m_mutiSpritesForDodge = spriteForDodge.EndsWith("_");
		m_mutiSpritesForBlock = spriteForBlock.EndsWith("_");
		m_isDodge = initialDodge;
		
		// Fallback lookups by child name, used only when the inspector reference is empty.
		if (uiSprite == null) {
			Transform t = transform.Find("Background");
			if (t != null) {
				uiSprite = t.GetComponent<UISprite>();
			}
		}
		
		if (countLabel == null) {
			Transform t = transform.Find("LabelCount");
			if (t != null) {
				countLabel = t.GetComponent<UILabel>();
			}
		}
		
		if (infoLabel == null) {
			Transform t = transform.Find("Label");
			if (t != null) {
				infoLabel = t.GetComponent<UILabel>();
			}
		}
		
		if (controlLabel == null) {
			Transform t = transform.Find("NewControlLabel");
			if (t != null) {
				controlLabel = t.gameObject;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// In debug mode, or with no fight manager, whatever defendCount already holds is displayed
		// unchanged.
		if (!debug && FightMgr.Instance != null) {
			FightPlayerInfo player = FightMgr.Instance.Player;
			if (player == null) {
				return;
			}
			UpdateDefendCategory(player);
			
			defendCount = m_isDodge ? player.runtime.dodgeCount : player.runtime.blockCount;
		}
		
		if (!m_visible) {
			return;
		}
		
		if (defendCount == m_currentDefendCount) {
			return;
		}
		
		m_currentDefendCount = defendCount;
		
		if (countLabel != null) {
			// With threshold 1, a count of 0 hides the label and a count of 3 shows "3".
			bool visible =  defendCount >= showCountThreshold;
			if (visible) {
				countLabel.text = defendCount.ToString();
			}
			NGUITools.SetActive(countLabel.gameObject, visible);
		}
	
		// 只有由一串数字组成的图标才需要切换
		if (!MutiSprite) {
			return;
		}
		
		string name = SpriteName;
		if (string.IsNullOrEmpty(name)) {
			return;
		}
		if (uiSprite != null) {
			// With spriteMaxCount 5, a count of 7 is clamped to 5 and formatted "05", and a count
			// of 3 becomes "03". The two digits are appended to the base name.
			int liveTime = defendCount;
			if (defendCount > spriteMaxCount) {
				liveTime = spriteMaxCount;
			}
			string num = liveTime.ToString("00");
			uiSprite.spriteName = name + num;
			// Other components on this object with ChangeSpriteWhenPressed receive the unclamped
			// count.
			SendMessage("ChangeSpriteWhenPressed", defendCount);
			uiSprite.MakePixelPerfect();
		}
	}
	
	private void UpdateDefendCategory(FightPlayerInfo player) {
		// The category comes from the config entry for the player's type index. An unchanged
		// category returns early, so the rest runs only on a change.
		CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(player.runtime.typeIndex);
		DefendCategory category = cfg.defendCategory;
		if (category == m_defendCategory) {
			return;
		}
		
		m_defendCategory = category;
		
		switch(category) {
		case DefendCategory.BlockOnly:
			if (initialDodge) {
				Visible = false;
			} else {
				Visible = true;
				m_isDodge = false;
			}
			break;
		case DefendCategory.DodgeOnly:
			if (initialDodge) {
				Visible = true;
				m_isDodge = true;
			} else {
				Visible = false;
			}
			break;
		case DefendCategory.DodgeAndBlock:
			Visible = true;
			m_isDodge = initialDodge;
			break;
		// Unknown categories leave visibility and mode as they were.
		default:
			break;
		}
		
		m_currentDefendCount = -1; //强制刷新图标
		
		if (infoLabel != null) {
			infoLabel.text = Localization.Localize(Info);
		}
		
		// Single sprites are set once here; numbered sprites are set by Update after the forced
		// refresh.
		if (!MutiSprite && uiSprite != null) {
			uiSprite.spriteName = SpriteName;
			uiSprite.MakePixelPerfect();
		}
	}
		
	private void SetTUIKey( bool val ){
		TUIKey key = GetComponent<TUIKey>();
		if( key != null ){
			// Called from the Visible setter after m_visible is updated, so the focus flag equals
			// val.
			key.OnFocus(m_visible);
			key.enabled = val;
		}
		NGUITools.SetActive(controlLabel, val);
	}
}
