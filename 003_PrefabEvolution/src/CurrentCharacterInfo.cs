/*
 * Fills the current character panel from PlayerDataMgr's current character and its MonsterMgr
 * config entry. It sets the name, icon, level, class and preview card. Only the name label and
 * icon are required; every other widget is optional and skipped when unassigned.
 */
using UnityEngine;
using System;

public class CurrentCharacterInfo : MonoBehaviour
{
	public UISprite characterIcon;
	public UILabel characterName;
	public UILabel characterLevel;
	public UISprite classIconSprite;
	public UILabel classDivisionNaming;
	public UITexture characterCard;
	public UILabel smallLevelLabel;
	

    public void SetInfo()
    {
		// The current wrapper and its config entry must both exist, because their members are read
		// without null checks.
		CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		CharacterCfgEntry monsterData = MonsterMgr.Instance.GetCfg(wrapper.TypeIndex);
        characterName.text = InitMonsterObject.FormatToName(wrapper.data.name);
		
		UIUtil.SetSprite(characterIcon, wrapper.AniformIcon, monsterData.DefaultCard);
		
        if (characterLevel != null)
		{
            // The localized "FightResult_Level" pattern is used as a format string, with the level
            // substituted into its placeholder.
            characterLevel.text = string.Format(Localization.Localize("FightResult_Level"), wrapper.Level);
		}
		if (smallLevelLabel != null)
		{
			smallLevelLabel.text = wrapper.Level.ToString();
		}

		if (classDivisionNaming != null)
		{
			classDivisionNaming.text = wrapper.ClassDivisionName;
		}

		if (classIconSprite != null)
		{
			MonsterMgr.SetClassDivisionIcon(classIconSprite, wrapper.ClassDivision);
		}

		if (characterCard != null)
		{
			// The card image depends on the character's skin and is loaded from the "previews"
			// resource group.
			characterCard.mainTexture = ResourceMgr.Load("previews", monsterData.GetCard(wrapper.Skin), typeof(Texture)) as Texture;
		}
    }
	
	System.Action callBack;
	private void OnFillFinished()
	{
		if(callBack != null)
		{
			callBack();
		}
	}
}
