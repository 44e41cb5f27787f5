/*
 * Shows the fight opponent's stun status on a label: Awake and OnDisable force it blank, OnEnable
 * seeds it from the opponent's current runtime and subscribes to the fight manager's stun-change
 * and fight-end events, and every path funnels into UpdateInfo, which caches the last pair of
 * flags.
 */
using UnityEngine;

public class UIOpponentFightInfo : MonoBehaviour {

	private UILabel m_infoLabel;
	private bool	m_stunable;
	private bool	m_stunning;
	
	// Use this for initialization
	private void Awake () {
		if(m_infoLabel == null){
			m_infoLabel = GetComponent<UILabel>();
		}
		
		UpdateInfo(false, false, true);
	}
	
	private void OnEnable()
	{
		UpdateInfo(FightMgr.Instance.Opponent.runtime.IsStunable,
                   FightMgr.Instance.Opponent.runtime.controller.IsStunning, true);
		FightMgr.Instance.onStunChanged+=OnStunChanged;
        FightMgr.Instance.onFightEnd += OnFightEnd;
	}
	
	void OnDisable()
	{
		FightMgr.Instance.onStunChanged-=OnStunChanged;
        FightMgr.Instance.onFightEnd -= OnFightEnd;
		UpdateInfo(false, false, true);
	}
	
	private void OnStunChanged(FightRuntimeInfo runtime, int oldStun, int newStun)
	{
		if(m_infoLabel == null){
			return;
		}
		
		UpdateInfo(runtime.IsStunable, runtime.controller.IsStunning, false);
	}

    private void OnFightEnd()
    {
        if (m_infoLabel == null)
        {
            return;
        }

        UpdateInfo(false, false, true);
    }

    /// <summary>
    /// Unless force is set, unchanged flags return early, and the cache is updated even without a
    /// label. Stunable wins over stunning for the text; for example, stunable false with stunning
    /// true shows FightMessage_Stun, with the parent's tweens disabled and reset, because tweens
    /// play only while stunable.
    /// </summary>
    private void UpdateInfo(bool isStunable, bool isStunning, bool force)
    {
        if (!force
            && m_stunable == isStunable
            && m_stunning == isStunning)
        {
            return;
        }

        m_stunable = isStunable;
        m_stunning = isStunning;


        if (m_infoLabel == null)
        {
            return;
        }

        m_infoLabel.enabled = isStunable || isStunning;
        m_infoLabel.text = isStunable ? Localization.Localize("FightMessage_Stunable") : 
                           isStunning ? Localization.Localize("FightMessage_Stun") : 
                          string.Empty;

        UITweener[] tweener = transform.parent.GetComponents<UITweener>();
        foreach (UITweener t in tweener)
        {
            t.enabled = isStunable;
            t.Reset();
            if (isStunable)
            {
                t.Play(true);
            }
        }
    }
}
