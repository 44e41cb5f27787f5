/*
 * Inspector data AnimMgr uses to select and show one character.
 */
using UnityEngine;
using System;



[Serializable]
public class AnimCharacterConfig 
{
	public GameObject m_obj;

	public int m_characterTypeIndex;

    public string m_skeletonName;

	public string abilityFolder = string.Empty;


}
