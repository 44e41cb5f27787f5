/*
 * A list cell for one of the player's monsters. SetMonsterId records the id, captures the resting
 * scales of the border and icon, and sets the icon's card sprite from the character's type and
 * skin. Refresh swaps the selected and unselected borders. Selection tweens the border and icon up
 * by 10% over 0.5 seconds, and unselection tweens them back over 0.1 seconds.
 */
using UnityEngine;

public class UIMonsterListItem : TUIItem
{
	public GameObject m_selectedBorder;
	public GameObject m_unselectedBorder;
	public GameObject m_icon;

	private Vector3 m_scaleOfIcon;
	private Vector3 m_scaleOfSelectedBorder;
	
	private int m_monsterId;

	public void SetMonsterId( int monsterId )
	{
		m_monsterId = monsterId;

		// The zoom tweens scale from these captured values, so SetMonsterId must run before the
		// cell is first selected.
		m_scaleOfSelectedBorder = m_selectedBorder.transform.localScale;
		m_scaleOfIcon = m_icon.transform.localScale;

		CharacterDataWrapper character = PlayerDataMgr.Instance.GetCharacterByCharacterId( m_monsterId );
		CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg( character.TypeIndex );
		if ( cfg != null )
		{
			UISprite uiIcon = m_icon.transform.Find("Sprite").GetComponent<UISprite>();
			// Uses the card for the character's skin, with cfg.DefaultCard as the fallback.
			// Without a cfg the sprite is left untouched.
			UIUtil.SetSprite( uiIcon, cfg.GetCard( character.Skin ), cfg.DefaultCard );
		}
	}

	public int GetMonsterId()
	{
		return m_monsterId;
	}

	public override void Refresh()
	{
		bool isSelected = IsSelected();
		m_selectedBorder.SetActive( isSelected );
		m_unselectedBorder.SetActive( !isSelected );
	}

	protected override void DoWhenSelected()
	{
		base.DoWhenSelected();

		ZoomIn();
	}

	protected override void DoWhenUnselected()
	{
		base.DoWhenUnselected();

		ZoomOut();
	}

	private void ZoomIn()
	{
		float scaleNum = 1.1f;

		// Only x and y are scaled; z is set to 1. Example: a 100 x 100 border grows to 110 x 110.
		iTween.ScaleTo( m_selectedBorder, iTween.Hash(
			"scale", new Vector3( m_scaleOfSelectedBorder.x * scaleNum, m_scaleOfSelectedBorder.y * scaleNum, 1 ), 
			"time", 0.5f ) );
		
		iTween.ScaleTo( m_icon, iTween.Hash(
			"scale", new Vector3( m_scaleOfIcon.x * scaleNum, m_scaleOfIcon.y * scaleNum, 1 ), 
			"time", 0.5f ) );
	}

	private void ZoomOut()
	{
		iTween.ScaleTo( m_selectedBorder, iTween.Hash(
			"scale", new Vector3( m_scaleOfSelectedBorder.x, m_scaleOfSelectedBorder.y, 1 ), 
			"time", 0.1f ) );

		iTween.ScaleTo( m_icon, iTween.Hash(
			"scale", new Vector3( m_scaleOfIcon.x, m_scaleOfIcon.y, 1 ), 
			"time", 0.1f ) );
	}

	/// <summary>
	/// When called while the cell is not selected, returns the border and icon to their resting
	/// scales.
	/// </summary>
	void OnComplete()
	{
		if ( !IsSelected() )
		{
			ZoomOut();
		}
	}
}
