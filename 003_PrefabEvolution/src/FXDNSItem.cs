/*
 * Holds a base effect name and parts pairing a MonsterType with a replacement name; GetRealFXName
 * returns the first part whose enum value equals the given index, or the base name when none does.
 */
using UnityEngine;

[System.Serializable]
public class FXDNSItem 
{
	public string			fxName = null;
	public FXDNSItemPart[]	parts = null;
	
	public string GetRealFXName( int monsterTypeIndex )
	{
		foreach( FXDNSItemPart part in parts )
		{
			int index = part.GetMonsterTypeIndex();
			if( index == monsterTypeIndex )
			{
				return part.fxRealName;
			}
		}
		return fxName;
	}

	[System.Serializable]
	public class FXDNSItemPart
	{
		public string		fxRealName = null;
		public MonsterType	monsterType = MonsterType.Clatter2;
		
		public int GetMonsterTypeIndex()
		{
			return (int)monsterType;
		}
	}
	
	public enum MonsterType
	{
		Frosty,			// 0
		Red,			// 1
		Clatter1,		// 2
		Clatter2,		// 3
		Andy,			// 4
		Hammersmash1,	// 5
		Hammersmash2,  	// 6
		Archos_niku		// 7
	}
}
