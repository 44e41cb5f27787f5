/*
 * Scene singleton that, in Awake, prepares every SkeletonData in m_datas and indexes them by
 * skName so effect code can fetch skeletons by name. Lookups return null for unknown names.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkeletonDataConfig : MonoBehaviour {
	
	public SkeletonData[] m_datas;

	private static SkeletonDataConfig m_instance = null;
	public static SkeletonDataConfig GetInstance()
	{
		return m_instance;
	}

	private void Awake()
	{
		m_instance = this;

		Prepare();
	}


	private void Prepare() 
	{
		var datasDictionary = new Dictionary<string, SkeletonData>();

		// Every entry is prepared, but when an skName repeats only the first is indexed.
		foreach( var data in m_datas )
		{
			data.Prepare();

			if ( datasDictionary.ContainsKey(data.skName) )
			{
				continue;
			}

			datasDictionary.Add(data.skName, data);
		}

		m_datasDictionary = datasDictionary;
	}
	
	
	/// <summary>
	/// Unlike SkeletonData.GetSkeletonAnchorPoint, this only finds the anchor's path and never
	/// creates a missing transform.
	/// </summary>
	public Transform GetSkeletonAnchorPoint( GameObject skeletonObj, string skeletonName, SkeletonAnchorPosition position )
	{
		var root = skeletonObj.transform;

		SkeletonData skData = null;

		if ( !m_datasDictionary.TryGetValue(skeletonName, out skData ) )
		{
			return null;
		}

		var anchorPoint = skData.GetAnchorPointData(position);

		if ( anchorPoint == null )
		{
			return null;
		}

		var path = anchorPoint.path;
		var child = TransformUtil.FindChildTransform(root, path);

		return child;
	}
	

	private Dictionary<string, SkeletonData> m_datasDictionary;


	public SkeletonData GetSkeletonData( string skeletonName )
	{
		SkeletonData skData = null;
		
		m_datasDictionary.TryGetValue(skeletonName, out skData );

		return skData;
	}

}
