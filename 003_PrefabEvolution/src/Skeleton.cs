/*
 * Captures where named anchor points and added nodes sit inside a character hierarchy and rebuilds
 * them later. RecordSkeletonInternal stores each transform's path relative to the character root
 * and, for added nodes, its transform attribute. RestoreSkeletonInternal looks each path up again
 * and creates missing transforms from the recorded attributes. GetSkeletonData copies the recorded
 * anchors and attributes into a new SkeletonData, which needs Prepare to build its lookups before
 * anchors can be resolved on another object.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using game.skeleton;


public class Skeleton : MonoBehaviour {

	public string skName;

	public GameObject character;

	public SkeletonAnchorPoint[] anchorPoints;

	public Node[] addedNodes;

	/// <summary>
	/// Attributes of addedNodes keyed by name. Only FormatAttributes fills this, at the end of
	/// RecordSkeletonInternal, and restore passes it to CreateChildTransform.
	/// </summary>
	private IDictionary<string, TransformAttribute> m_attributes;

	public void RecordSkeletonInternal()
	{
		string objName = character != null ? character.name : null;

		if ( Debug.isDebugBuild )
		{
			CLog.Log("Start Record Skeleton Anchor Point for " + objName);
		}

		// Nothing is recorded without a character, because every path is relative to its
		// transform.
		if ( character == null ) 
		{
			CLog.LogWarning("RecordSkeleton failed: character object is not set!");
			return;
		}

		var root = character.transform;

		foreach( var anchor in anchorPoints )
		{
			var child = anchor.transform;

			var path = TransformUtil.CalRelativePath(root, child);

			// An anchor whose path cannot be computed keeps whatever path it had before.
			if ( path == null )
			{
				CLog.LogWarning("Skeleton Anchor Point not found for " + objName +  " part(" + anchor.position + ")");
				continue;
			}

			anchor.path = path;

			CLog.Log("Skeleton Anchor Point recorded for " + objName +  " part(" + anchor.position + "): " + anchor.path );
		}

		foreach( var node in addedNodes )
		{
			var child = node.transform;
			var path = TransformUtil.CalRelativePath(root, child);

			if ( path == null )
			{
				CLog.LogWarning("Skeleton Added Node not found for " + objName +  " part(" + node.attribute.name + ")");
				continue;
			}

			node.path = path;

			// Added nodes also store the child's transform attribute, which restore uses to
			// recreate missing nodes.
			node.attribute.Record(child);

			CLog.Log("Skeleton Added Node recorded for " + objName + " part(" + node.attribute.name + "): " + node.path );
		}

		FormatAttributes();

		CLog.Log("All Skeleton Anchor Point & Added Node recorded for " + objName );
	}


	/// <summary>
	/// Rebuilt on each record. When attribute names repeat, the first node wins and later ones are
	/// logged and skipped.
	/// </summary>
	private void FormatAttributes()
	{
		m_attributes = new Dictionary<string, TransformAttribute>();
		
		foreach( var node in addedNodes )
		{
			var attribute = node.attribute;

			if ( m_attributes.ContainsKey(attribute.name) )
			{
				CLog.LogWarning("TransformAttribute has the same key! attribute = " + attribute);
				continue;
			}

			m_attributes.Add(attribute.name, attribute);
		}

	}

	/// <summary>
	/// Creating missing transforms relies on m_attributes from an earlier RecordSkeletonInternal on
	/// this same instance.
	/// </summary>
	public void RestoreSkeletonInternal()
	{
		string objName = character != null ? character.name : null;

		CLog.Log("Start Restore Skeleton Anchor Point for " + objName);

		if ( character == null ) 
		{
			CLog.LogWarning("Restore Skeleton failed: character object is not set!");
			return;
		}

		var root = character.transform;

		foreach( var anchor in anchorPoints )
		{
			var child = TransformUtil.FindChildTransform( root, anchor.path );

			// The lookup result, possibly null, is assigned first; when it is null it is replaced
			// by a newly created transform below.
			anchor.transform = child;

			if ( child != null )
			{
				CLog.Log("Skeleton Anchor Point restored for " + objName + 
					" part(" + anchor.position + "): " + anchor.path
					);

				continue;
			}

			child = TransformUtil.CreateChildTransform( root, anchor.path, m_attributes );

			anchor.transform = child;

			CLog.Log("Skeleton Anchor Point not found, so create it autoly for " 
			         + objName +  " part(" + anchor.position + "): " + anchor.path );
		}

		if ( addedNodes.Length > 0 )
		{
			foreach( var node in addedNodes )
			{
				var child = TransformUtil.FindChildTransform( root, node.path );


				node.transform = child;

				if ( child != null )
				{
					CLog.Log("Skeleton Added Node restored for " + objName  + " node(" + node.attribute.name + "): " + node.path);
					continue;
				}

				child = TransformUtil.CreateChildTransform( root, node.path, m_attributes );


				node.transform = child;

				CLog.Log("Skeleton Added Node not found, so create it autoly for " + objName +  " part(" + node.attribute.name + "): " + node.path );
			}
		}

		CLog.Log("All Skeleton Anchor Point & Added Node restored for " + objName );
	}


	/// <summary>
	/// For example, skName hero gives Assets/Game/Prefabs/FX/hero_skeleton.asset.
	/// </summary>
	public string GetSkeletonAssetPath()
	{
		var skName = this.skName + "_skeleton.asset";

		var assetPath = "Assets/Game/Prefabs/FX/" + skName;

		return assetPath;
	}

	/// <summary>
	/// Builds new data objects filled through SetBy, matching anchorPoints and addedNodes in order
	/// and count, and wraps them in a new SkeletonData whose dictionaries are not built yet.
	/// </summary>
	public SkeletonData GetSkeletonData()
	{
		var anchorPointCount = anchorPoints.Length;

		var anchorPointDatas = new SkeletonAnchorPointData[anchorPointCount];

		for( int i = 0; i < anchorPointCount; i ++ )
		{
			anchorPointDatas[i] = new SkeletonAnchorPointData();
			anchorPointDatas[i].SetBy(anchorPoints[i]);

		}

		var attributeCount = addedNodes.Length;
		var attributes = new TransformAttribute[attributeCount];
		
		for( int i = 0; i < attributeCount; i ++ )
		{
			attributes[i] = new TransformAttribute();
			attributes[i].SetBy(addedNodes[i].attribute);
		}

		var data = ScriptableObject.CreateInstance<SkeletonData>();

		data.skName = skName;
		data.anchorPoints = anchorPointDatas;
		data.attributes = attributes;

		return data;
	}

}

/// <summary>
/// Serializable copy of an anchor point's name, position and path, stored inside SkeletonData.
/// </summary>
[Serializable]
public class SkeletonAnchorPointData {

	public string name;

	public SkeletonAnchorPosition position;

	public string path;

	public void SetBy( SkeletonAnchorPoint anchorPoint )
	{
		name = anchorPoint.name;

		position = anchorPoint.position;

		path = anchorPoint.path;
	}

	public override string ToString ()
	{
		var content = new StringBuilder();

		content.Append("[SkeletonAnchorPointData]: ");
		content.AppendLine();
		content.Append("name = " + name);
		content.AppendLine();
		content.Append("position = " + position);
		content.AppendLine();
		content.Append("path = " + path);

		return content.ToString();
	}
}


/// <summary>
/// Asset holding one skeleton's anchor data. Its lookup dictionaries are private and built only by
/// Prepare, so Prepare must run before any lookup.
/// </summary>
[Serializable]
public class SkeletonData : ScriptableObject {

	public string skName;

	public SkeletonAnchorPointData[] anchorPoints;

	public TransformAttribute[] attributes;

	private IDictionary<SkeletonAnchorPosition, SkeletonAnchorPointData> anchorPointsDictionary;


	private IDictionary<string, TransformAttribute> attributesDictionary;

	/// <summary>
	/// When positions or attribute names repeat, the first entry is kept and the rest are skipped.
	/// </summary>
	public void Prepare()
	{
		anchorPointsDictionary = new Dictionary<SkeletonAnchorPosition, SkeletonAnchorPointData>();
		foreach ( var anchorPoint in anchorPoints )
		{
			if ( anchorPointsDictionary.ContainsKey(anchorPoint.position) )
			{
				continue;
			}

			anchorPointsDictionary.Add(anchorPoint.position, anchorPoint);
		}

		attributesDictionary = new Dictionary<string, TransformAttribute>();
		foreach ( var attribute in attributes )
		{
			if ( attributesDictionary.ContainsKey(attribute.name) )
			{
				continue;
			}

			attributesDictionary.Add(attribute.name, attribute);
		}
	}
	
	
	/// <summary>
	/// Returns null when no anchor has that position.
	/// </summary>
	public SkeletonAnchorPointData GetAnchorPointData( SkeletonAnchorPosition position )
	{
		SkeletonAnchorPointData anchorPoint = null;

		anchorPointsDictionary.TryGetValue(position, out anchorPoint);

		return anchorPoint;
	}
	
	
	/// <summary>
	/// Resolves the anchor's path under skeletonObj and creates the transform from the prepared
	/// attributes when it is missing. Returns null when the position is unknown.
	/// </summary>
	public Transform GetSkeletonAnchorPoint(
		GameObject skeletonObj, 
		SkeletonAnchorPosition position
		)
	{		
		SkeletonAnchorPointData anchorPoint = GetAnchorPointData(position);

		if ( anchorPoint == null )
		{
			return null;
		}
		
		var root = skeletonObj.transform;
		var path = anchorPoint.path;

		var child = TransformUtil.FindChildTransform(root, path);

		if ( child != null ) 
		{
			return child;
		}

		child = TransformUtil.CreateChildTransform( root, path, attributesDictionary );

		return child;
	}
	

	
	/// <summary>
	/// One header line with the name and anchor count, then each anchor's multi-line text.
	/// </summary>
	public override string ToString()
	{
		StringBuilder content = new StringBuilder();

		content.Append("[SkeletonData]: ");
		content.Append("skName = " + skName);
		content.Append(" ");
		content.Append("anchorPointCount = " + anchorPoints.Length);

		foreach( var anchor in anchorPoints )
		{
			content.AppendLine();
			content.Append( anchor.ToString() );
		}

		return content.ToString();
	}
}
