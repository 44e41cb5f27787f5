/*
 * Tints every material of the SkinnedMeshRenderers under target (this object by default) with one
 * color and puts the recorded colors back when the component is destroyed. Several EffectColor
 * components on one object form a chain through m_parent and m_child: the newest is master, and on
 * destroy the links are spliced and the recorded colors handed to the child, so later restores
 * return to the right tint.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectColor : MonoBehaviour
{
	public GameObject			target;
	public Color				color = Color.red;
	List<Color>					m_originalColors;
	List<int>					m_materialCounts;
	SkinnedMeshRenderer[]		m_renderers;
	EffectColor					m_parent;
	EffectColor					m_child;
	bool						m_isMaster;

	void Start()
	{
		RecordColor();
		ApplyColor();
		SetAsMaster();
	}
	
	void OnDestroy()
	{
		if( null != m_parent )
		{
			m_parent.m_child = m_child;
		}
		
		if( null != m_child )
		{
			m_child.m_parent = m_parent;
			// The child inherits the colors this component recorded, so the child's own restore
			// goes back to what the renderers showed before this one tinted them.
			m_child.m_originalColors = m_originalColors;
		}
		
		if( m_isMaster )
		{
			m_isMaster = false;
			RestoreColor();
			
			if( null != m_parent )
			{
				m_parent.m_isMaster = true;
			}
		}
	}
	
	void RecordColor()
	{
		if( null == target )
		{
			target = this.gameObject;
		}
		
		List<Color> colors = new List<Color>();
		List<int> counts = new List<int>();
		SkinnedMeshRenderer[] renderers = target.GetComponentsInChildren<SkinnedMeshRenderer>( true );
		foreach( Renderer r in renderers )
		{
			counts.Add( r.materials.Length );
			foreach( Material m in r.materials )
			{
				colors.Add( m.color );
			}
		}
		
		m_originalColors = colors;
		m_materialCounts = counts;
		m_renderers = renderers;
	}
	
	void ApplyColor()
	{
		if( null == m_renderers )
		{
			return;
		}
		
		foreach( Renderer r in m_renderers )
		{
			foreach( Material m in r.materials )
			{
				m.color = color;
			}
		}
	}
	
	void RestoreColor()
	{
		if( null == m_renderers || null == m_originalColors )
		{
			return;
		}

		int index = 0;
		int rendererIndex = -1;
		foreach( Renderer r in m_renderers )
		{
			++rendererIndex;
			if( null == r )
			{
				// Skips a renderer that has since been destroyed while advancing by its recorded
				// material count, keeping later colors aligned; with counts 2 and 1 and the first
				// renderer gone, the second renderer's material gets the color at index 2.
				index += m_materialCounts[rendererIndex];
				continue;
			}
			
			foreach( Material m in r.materials )
			{
				m.color = m_originalColors[index++];
			}
		}
	}
	
	
	void SetAsMaster()
	{
		// Only components on this GameObject are searched, even when target points elsewhere; the
		// current master becomes this one's parent.
		EffectColor [] effectColors = GetComponents<EffectColor>();
		foreach( EffectColor ef in effectColors )
		{
			if( ef == this || false == ef.m_isMaster )
			{
				continue;
			}
			
			// update to current					
			ef.m_isMaster = false;
			ef.m_child = this;
			this.m_parent = ef;
			break;
		}
		
		m_isMaster = true;
	}
}
