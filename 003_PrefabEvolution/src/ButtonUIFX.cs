using UnityEngine;

public class ButtonUIFX : AbstractButtonPlayEffect {
    
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	protected override int PlayFX(EffectPlayParams param)
	{
		GameObject m_character = GameObject.Find("Panel");
        var data = PlayEffect.GetEffectData(param.m_fxName, EffectConst.INVALID_MONSTER_TYPE_INDEX);

        data.playType = param.m_playType;

        int effectId = PlayEffect.PlayUIFX(m_character, data, param.m_delay);
		
		return effectId;
	}
}
