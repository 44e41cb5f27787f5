/*
 * Maps a generic effect name to a monster-specific one: the first item with a matching fxName
 * chooses by monster type index, and unknown names come back unchanged.
 */
using UnityEngine;

public class FXDNS : MonoBehaviour
{
	public FXDNSItem[]		items;
	private static FXDNS	m_instance;
	
	public static FXDNS Instance
	{
		get 
		{
			return m_instance;
		}
	}
	
	void Awake()	
	{
		m_instance = this;
	}

    public string GetRealFXName( string fxName, int monsterTypeIndex )
    {
		foreach( FXDNSItem item in items )
		{
			if( true == item.fxName.Equals( fxName ) )
			{
				return item.GetRealFXName( monsterTypeIndex );
			}
		}
		
		return fxName;
    }
}
