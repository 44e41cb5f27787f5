/*
 * Holds up to four animation config sections for one character. AnimMgr.Init calls CopyTo to merge
 * them into a new AnimationConfiguration before building that character's controller.
 */
using UnityEngine;

public class AnimSlots : MonoBehaviour 
{
	public AnimationCfgEssential m_animEssential;
	public AnimationCfgAttack m_animAttack;
	public AnimationCfgDefend m_animDefend;
	public AnimationCfgExtra m_animExtra;
		
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
	}

    /// <summary>
    /// Copies the sections in the fixed order essential, attack, defend, extra, skipping any that
    /// are unset.
    /// </summary>
    public void CopyTo(AnimationConfiguration animCfg)
    {
        if (null != m_animEssential)
        {
            m_animEssential.CopyTo(animCfg);
        }

        if (null != m_animAttack)
        {
            m_animAttack.CopyTo(animCfg);
        }

        if (null != m_animDefend)
        {
            m_animDefend.CopyTo(animCfg);
        }

        if (null != m_animExtra)
        {
            m_animExtra.CopyTo(animCfg);
        }
    }

}
