/*
 * A special-attack button: SetSpecial fills its icon and label from an ability or hides it. A
 * click fires the already selected special at once, or selects it and fires once the selection
 * switch duration has passed, timed in Update.
 */
using UnityEngine;

public class SpecialAttackTrigger : MonoBehaviour {
    public int index;

	private UISprite m_icon;
	private UILabel	 m_label;
    
    private float m_doTime;

	public void SetSpecial(AbilityPrototype ability)
	{
		// Child lookups are cached on first use, so SetSpecial works whenever it is first called.
		UpdateRef();
		
		BoxCollider boxCollider = transform.GetComponent<BoxCollider>();
		if (ability == null)
		{
			boxCollider.enabled = false;
			m_icon.enabled = false;
			m_label.enabled = false;
			return;
		}
        
		if (m_icon.enabled == false)
			m_icon.enabled = true;
		if (m_label.enabled == false)
			m_label.enabled = true;
        if (boxCollider.enabled == false)
            boxCollider.enabled = true;

        ability.SetSpriteIcon(m_icon);
		m_label.text = ability.LocalizedName;
    }
	
	private void UpdateRef()
	{
		if (m_icon == null)
		{
			m_icon = transform.Find("Background").GetComponent<UISprite>();
		}
		if (m_label == null)
		{
			m_label = transform.Find("Label").GetComponent<UILabel>();
		}
	}

	private void OnClick()
	{
		if (SpecialSelection.Instance.SelectionIndex == index)
		{
		    m_doTime = 0f;
		    DelayedPlayAndHide();
		}
		else
		{
            SpecialSelection.Instance.SetSelected(index, true);

		    // Uses unscaled real time, so the delay still runs while timeScale is 0. An m_doTime
		    // of 0 means nothing is pending.
		    m_doTime = Time.realtimeSinceStartup + SpecialSelection.Instance.itemSwitchDuration; 
		}
	}

    // Update is called once per frame
    void Update()
    {
        if (m_doTime > 0 && m_doTime <= Time.realtimeSinceStartup)
        {
            m_doTime = 0f;
            DelayedPlayAndHide();
        }
    }

    void DelayedPlayAndHide() {
        FightMgr.Instance.DoSelectedSpecial();
    }
}
