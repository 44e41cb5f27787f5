/*
 * Holds an inspector array of EffectData and, after Prepare, a name index over it. Entries are
 * fetched by name or index, and Copy overwrites a range of this array's entries with values from
 * another config.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectDataConfig : MonoBehaviour
{
	public EffectData[]							m_datas;
	Dictionary<string, EffectData>				m_datasDictionary;

	void Awake()
	{
	   
	}
	
	public void Prepare()
	{
		Dictionary<string, EffectData> dataDic = new Dictionary<string, EffectData>();
		foreach( EffectData data in m_datas )
		{
			// When names repeat, the first entry keeps the name; later ones can still be reached
			// by index.
			if( true == dataDic.ContainsKey( data.name ) )
			{
				continue;
			}
			dataDic.Add( data.name, data );
		}
		
		m_datasDictionary = dataDic;
	}

	// get data by name, resource path is not needed	
	public EffectData GetData( string name )
	{
		EffectData data = null;
		// Prepare must have run, or the dictionary is null.
		m_datasDictionary.TryGetValue( name, out data );
		return data;
	}
	
	public EffectData GetData( int index )
	{
		if( false == IsValidIndex( index ) )
		{
			return null;
		}
		
		return m_datas[ index ];
	}

	public bool IsValidIndex( int index )
	{
		if( index < 0 || index > m_datas.Length - 1 )
		{
			return false;
		}
		return true;
	}
	
	public bool Copy( EffectDataConfig src, int srcStartIndex, int srcEndIndex, int dstStartIndex )
	{
		int c = 0;
		// Both source bounds are inclusive: source 2..4 with destination start 0 writes entries 0,
		// 1 and 2. It returns false at the first index out of range on either side, keeping copies
		// already made.
		for( int i = srcStartIndex ; i <= srcEndIndex ; ++i )
		{
			EffectData srcData = src.GetData( i );
			if( null == srcData )
			{
				return false;
			}
			int dstIndex = dstStartIndex + c++;
			EffectData dstData = this.GetData( dstIndex );
			if( null == dstData )
			{
				return false;
			}
			dstData.Set( srcData );
		}
		return true;
	}
}
