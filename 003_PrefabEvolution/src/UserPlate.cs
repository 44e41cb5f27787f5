/*
 * Shows the player's name, icon, fame point, fame-level icon and score on a plate. On enable it
 * fills these from PlayerDataMgr and subscribes to onFamePointUpdated so the fame label follows
 * later changes, unsubscribing on disable. SetUserInfo can also be called with other values; names
 * wider than max_label_width are cut by measured glyph width and get "..." appended.
 */
using UnityEngine;

/// <summary>
/// Used by LevelUpScreen
/// </summary>
public class UserPlate : MonoBehaviour
{
    public float max_label_width;
	public UILabel m_ownerNameLabel;
	public UILabel m_ownerLevel;
	public UISprite m_ownerIcon;
    public UISprite jockeyLevelIcon;
    public UILabel ownerScore;
	public bool iconBottomLeft;

    private void OnEnable()
    {
        //Event.
        PlayerDataMgr.onFamePointUpdated += HandleonFamePointUpdated;
		//Fresh Data
		GetReference();

        PlayerDataMgr pdm = PlayerDataMgr.Instance;
        SetUserInfo(pdm.UserName, pdm.UserIcon, pdm.FamePoint);
    }

    /// <summary>
    /// Pairs with the subscription in OnEnable, so repeated enable and disable cycles don't stack
    /// handlers on the static event.
    /// </summary>
    private void OnDisable()
    {
        PlayerDataMgr.onFamePointUpdated -= HandleonFamePointUpdated;
    }

    void HandleonFamePointUpdated()
    {
        if(m_ownerLevel != null)
        {
            m_ownerLevel.text = "" + PlayerDataMgr.Instance.FamePoint;
        }
    }

    /// <summary>
    /// Looks up the child objects "Name" and "Icon" only for references not already assigned in the
    /// inspector.
    /// </summary>
    private void GetReference()
    {
		//name
    	Transform nameTf = transform.FindChild ("Name");
        if (m_ownerNameLabel == null && nameTf != null )
           m_ownerNameLabel = nameTf.GetComponent<UILabel>();
        
		//Icon
		Transform iconTf = transform.FindChild ("Icon");
        if (m_ownerIcon == null && iconTf != null)
           m_ownerIcon = iconTf.GetComponent<UISprite>();
    }
	
    /// <summary>
    /// 大头像和玩家名称公开接口
    /// </summary>
    public void SetUserInfo(string name,int icon)
    {
        // The two-argument form shows a fame point of 0.
        SetUserInfo(name, icon, 0);
    }

    public void SetUserInfo(string name, int icon, int famePoint)
    {

		GetReference();

		PlayerDataMgr.Instance.SetIconToSprite(m_ownerIcon, icon);
        if(m_ownerNameLabel != null)
        {
            name = GetTargetText(name);
            m_ownerNameLabel.text = name;
        }

        if(m_ownerLevel != null)
        {
            m_ownerLevel.text = famePoint.ToString();
        }

        if(jockeyLevelIcon != null)
        {
            // The fame-level icon and the score always come from PlayerDataMgr, not from the
            // arguments; "jockey_level_icon_01" is passed to UIUtil.SetSprite as the second sprite
            // name.
            string spriteName = FameIconMgr.Instance.GetFameIcon(PlayerDataMgr.Instance.FamePoint);
            UIUtil.SetSprite(jockeyLevelIcon, spriteName, "jockey_level_icon_01");
        }
	        if(ownerScore != null)
	        {
	            ownerScore.text = PlayerDataMgr.Instance.Score.ToString();
	        }
	}

    public void SetAniformIcon(int index, int skin)
    {
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(index);

        UIUtil.SetSprite(m_ownerIcon, cfg.GetIcon(skin), cfg.DefaultIcon);
    }
    
    private string GetTargetText(string text)
    {
        // A max_label_width of 0 turns truncation off.
        if(max_label_width == 0)
        {
            return text;
        }

        UIFont font = m_ownerNameLabel.font;
        UIFont.SymbolStyle symbolStyle = m_ownerNameLabel.symbolStyle;
        bool supportEncoding = m_ownerNameLabel.supportEncoding;
        float scale = m_ownerNameLabel.transform.localScale.x;
        float printedWidth = 0;
        string result = string.Empty;
        for(int i = 0; i < text.Length; i++)
        {
            string charItem = text.Substring(i, 1);
            Vector2 size = string.IsNullOrEmpty(charItem) ? Vector2.one : font.CalculatePrintedSize(charItem
                                                                    , supportEncoding, symbolStyle);
            // Each character's printed width is multiplied by the label's x scale before being
            // added to the running total.
            printedWidth += size.x * scale;
            result += charItem;
            // The character that reaches the limit is kept: with 30-unit characters and a 70-unit
            // limit, three characters (90 units) are kept before "...".
            if(printedWidth >= max_label_width)
            {
                break;
            }
        }
        
        // If the limit is first reached at the last character, result equals text and no ellipsis
        // is added.
        if(result.Equals(text))
        {
            return text;
        }
        result += "...";
        
        return result;
    }
}
