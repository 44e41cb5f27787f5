/*
 * Fills a popup list with the model and material choices for one character part and applies the
 * chosen pair to the character on stage. OnPartChange builds one model_material entry for each
 * material of each model and preselects the character's current pair. It greys the list out when
 * it offers at most one choice. OnPartSelectionChange splits the chosen entry, writes the pair
 * into that part's asset info and reloads the assets. partName is set only by OnPartChange, so a
 * part must be chosen first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPartSelectionsList : MonoBehaviour {
	
	UIPopupList selectionList;
	
	string partName;
	
	void Awake()
	{
		selectionList = GetComponent<UIPopupList>();
	}
	
	
	void OnPartChange(string selection)
	{
		
		int characterIndex = CharacterMgr.Instance.GetCharacterIndex(CharacterMgr.Instance.CurrentStageIndex);
		CharacterCfg charCfg = CharacterMgr.Instance.GetCharacter(characterIndex);
		if( charCfg == null )
		{
			return;
		}
		
		GameObject charObj = CharacterMgr.Instance.GetCharacterObject(CharacterMgr.Instance.CurrentStageIndex);
		if( charObj == null )
		{
			return;
		}
		
		// Strips the "Part_" key prefix, so "Part_torso" gives "torso".
		partName = selection.Substring(UIPartsList.PART_KEY_PREFIX.Length);
		CharacterPartCfg part = charCfg.GetPart(partName);
		if( part == null )
		{
			return;
		}
		
		List<string> selectionsList = new List<string>();
		foreach( CharacterPartModelCfg model in part.models )
		{
			foreach( CharacterPartModelMaterialCfg material in model.materials )
			{
				selectionsList.Add(string.Format("{0}_{1}", model.name, material.name));
			}
		}
		
		selectionList.items = selectionsList;
		// Cleared first so no stale choice remains when the character has no asset info for this
		// part.
		selectionList.selection = string.Empty;
		
		CharacterAssetSensor characterSensor = charObj.GetComponent<CharacterAssetSensor>();
		if( characterSensor != null )
		{
			CharacterAssetInfo.PartAssetInfo info = characterSensor.assetInfo.Get(partName);
			if( info != null )
			{
				selectionList.selection = string.Format("{0}_{1}", info.model, info.material);
			}
		}

		bool enableSelection = selectionsList.Count > 1;
		
		selectionList.gameObject.collider.enabled = enableSelection;
		selectionList.GetComponentInChildren<UILabel>().color = enableSelection ? Color.black : Color.gray;
	}
	
	void OnPartSelectionChange(string selection)
	{
		if( string.IsNullOrEmpty(selection) )
		{
			return;
		}
		
		string[] selectionPair = selection.Split('_');
		// A model or material name that itself contains an underscore splits into more than two
		// pieces, so that entry is ignored.
		if( selectionPair.Length != 2 )
		{
			return;
		}
		
		string model = selectionPair[0];
		string material = selectionPair[1];
		
		GameObject charObj = CharacterMgr.Instance.GetCharacterObject(CharacterMgr.Instance.CurrentStageIndex);
		if( charObj == null )
		{
			return;
		}
		
		CharacterAssetSensor sensor = charObj.GetComponent<CharacterAssetSensor>();
		if( sensor == null )
		{
			return;
		}

		CharacterAssetInfo.PartAssetInfo assetInfo = sensor.assetInfo.Get(partName);
        if (assetInfo == null)
        {
            return;
        }
        // An unchanged pair skips the reload.
        if (assetInfo.model == model && assetInfo.material == material)
        {
            return;
        }

        assetInfo.model = model;
        assetInfo.material = material;

		sensor.ReloadAssets();
		
	}

	
}
