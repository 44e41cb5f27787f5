/*
 * Toggle button that, when opened, plays its configured effects on AnimMgr's current character,
 * using that character's skeleton data and m_rotateParam. For the BeHit type it also plays the hit
 * reaction. Closing removes the effects through the base class.
 */
using UnityEngine;

public class AnimButtonNormal : AbstractButtonPlayEffect
{
	public EffectRotateParam m_rotateParam;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	protected override void DoOpen()
	{
		base.DoOpen();

		switch(m_animType)
		{
			case AnimType.BeHit:
				AnimMgr.GetInstance().PlayBeHit();
				break;

		}
		
	}


	protected override int PlayFX(EffectPlayParams param)
	{
		// A disabled entry returns -1, and the base class skips that id when deleting effects.
		if ( !param.m_enable )
		{
			return -1;
		}

        var animConfig = AnimMgr.GetInstance().GetCurCharacterConfig();
        int characterType = animConfig.m_characterTypeIndex;
        var data = PlayEffect.GetEffectData(param.m_fxName, characterType);

		data.playType = param.m_playType;

        var skName = animConfig.m_skeletonName;
        var m_character = animConfig.m_obj;
        var skData = SkeletonDataConfig.GetInstance().GetSkeletonData(skName);
        
        var effectId = PlayEffect.CreateFX(m_character, skData, data, param.m_delay,1.0f, m_rotateParam);

		return effectId;
	}

	public AnimType m_animType;

}
