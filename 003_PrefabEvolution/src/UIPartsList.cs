/*
 * In Start, fills the popup list with "Part_torso" and then "Part_" plus each part name from
 * CharacterMgr, and selects "Part_torso".
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPartsList : MonoBehaviour {
	
	public const string PART_KEY_PREFIX = "Part_";
	
	UIPopupList partList;
	
	void Awake()
	{
		partList = GetComponent<UIPopupList>();
	}
	void Start()
	{
		List<string> partsList = new List<string>();
		partsList.Add("Part_torso");
		foreach (CharacterMgr.PartCfg part in CharacterMgr.Instance.parts)
		{
			partsList.Add(PART_KEY_PREFIX + part.name);
		}
		
		partList.items = partsList;
		partList.selection = partsList[0];
	}
	
}
