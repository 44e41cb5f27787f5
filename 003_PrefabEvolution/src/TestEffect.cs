/*
 * Test hook that turns a character effect on and off on alternate clicks. On an opening click it
 * plays the effect chosen by m_effectIndex and stores the returned id; the next click deletes that
 * id through EffectManager. PlayOnFrosty looks up the named effect data, overrides its type, play
 * type, count and duration from inspector fields, and spawns it on the player or the opponent.
 */
using UnityEngine;

public class TestEffect : MonoBehaviour
{
    public int              m_effectIndex;
    public string           m_fxName = "slash_left_l";
    public EffectType       m_fxType;
    public EffectPlayType   m_fxPlayType;
    public int              m_fxCount = 1;
    public float            m_fxDuration = 5.0f;
    public GameObject       m_objOpponent;
    public GameObject       m_objPlayer;

    private int             m_effectId;
    private bool            m_isOpen = true;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnClick()
    {
        if (m_isOpen)
        {
            switch(m_effectIndex)
            {
                case 0:
                    {
                    }
                    break;
                case 1:
                    {
                    }
                    break;
                case 5:
                    {
                        PlayOnFrosty(true); 
                    }
                    break;
                case 6:
                    {
                        PlayOnFrosty(false); 
                    }
                    break;
                default :
                    break;
            }
        }
        else
        {
            EffectManager.Instance.DeleteEffect(m_effectId);
            if (Debug.isDebugBuild)
            {
            }
        }
        // This flips on every click, even for indices that play nothing, so the following click
        // takes the delete branch with whatever m_effectId last held.
        m_isOpen = !m_isOpen;
    }

    private void PlayOnFrosty(bool isFrosty)
    {
        SkillEffectIndex fxIndex = isFrosty ? SkillEffectIndex.OnFrosty : SkillEffectIndex.OnOpponent;//parentRoleType
        EffectData data = PlayEffect.GetEffectData(m_fxName, (int)fxIndex);
        // The overrides below are written to this new instance, not to the object the lookup
        // returned.
        data = new EffectData(data);

        data.type = m_fxType;
        data.playType = m_fxPlayType;
        data.count = m_fxCount;
        data.duration = m_fxDuration;


        string skeletonName = isFrosty ? "frosty" : "red";
        SkeletonData skeletonData = SkeletonDataConfig.GetInstance().GetSkeletonData(skeletonName);
        GameObject objRole = isFrosty ? m_objPlayer : m_objOpponent;
        m_effectId = PlayEffect.CreateFX(objRole, skeletonData, data, 0f, 1f, null);

    }
}
