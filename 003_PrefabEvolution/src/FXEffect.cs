/*
 * Concrete effect that places its root on the anchor, either parented to follow it or left at its
 * world position, then replays the prefab by play type. Each frame Update checks whether the
 * current prefab instance is still alive and, when it is not, either ends the effect or destroys
 * and re-instantiates the prefab. Count play stops after a set number of plays, duration play
 * stops once its time is up, and loop play repeats until stopped from outside.
 */
using UnityEngine;

public class FXEffect : Effect
{
	int							m_count;
	int							m_curCount;
	float						m_duration;
	float						m_startTime;
	float						m_curDuration;

	//--------------------------------
	
	protected override void InitRootTransform( Transform roleTrans, Transform targetTrans, EffectData data, Transform rootTrans )
	{
		// position
		if( data.isFollow )
		{
            rootTrans.parent = targetTrans;
            TransformUtil.ResetTransformLocal( rootTrans );
		}
		else
		{
            // Unparented roots stay where the anchor was at creation and do not move with it.
            rootTrans.parent = null;
            TransformUtil.ResetTransformLocal( rootTrans );
			rootTrans.position = targetTrans.position;
		}
		
		// rotation
		switch( data.rotation )
		{
        case EffectRotation.None:
            break;
		case EffectRotation.Character:
			rootTrans.rotation = roleTrans.rotation;
			break;
		case EffectRotation.TargetPoint:
			rootTrans.localRotation = targetTrans.localRotation;
			break;
		case EffectRotation.TargetPointYAxis:
			Vector3 rot = rootTrans.localEulerAngles;
			rot.y = targetTrans.localEulerAngles.y;
			rootTrans.localEulerAngles = rot;
			break;
		}
		
		// scale
		rootTrans.localScale = data.scale;
	}

	protected override void InitData( EffectData data )
	{
		switch( PlayType )
		{
		case EffectPlayType.COUNT:
			m_curCount = 0;
			m_count = data.count;
			break;
		case EffectPlayType.DURATION:
			m_curDuration = 0.0f;
			m_startTime = Time.time;
			m_duration = data.duration;
			break;
		case EffectPlayType.LOOP:
			break;
		}
	}
	
	public override void Update()
	{
		switch( PlayType )
		{
		case EffectPlayType.COUNT:
			UpdateCountType();
			break;
		case EffectPlayType.DURATION:
			UpdateDurationType();
			break;
		case EffectPlayType.LOOP:
			UpdateLoopType();
			break;
		}
 	}
	
	public override void Stop()
	{
		Destroy();
	}
	
	void UpdateCountType()
	{
		if( false == IsAliveAnimation( PrefabTrans ) )
		{
			m_curCount++;
			// With count 3 the prefab plays, finishes and is recreated at counts 1 and 2, and the
			// effect stops at 3; a count of 0 or 1 stops after the first play.
			if( m_curCount >= m_count )
			{
				Stop();
			}
			else
			{
				ReCreate();
			}
		}
	}
	
	void UpdateDurationType()
	{
		// Time is checked before liveness, so reaching the duration stops the effect even
		// mid-play; a prefab that ends early is recreated until then.
		m_curDuration = Time.time - m_startTime;
		if( m_curDuration >= m_duration )
		{
			Stop();
			return;
		}

		if( false == IsAliveAnimation( PrefabTrans ) )
		{
			ReCreate();
		}
	}
	
	void UpdateLoopType()
	{
		if( false == IsAliveAnimation( PrefabTrans ) )
		{
			ReCreate();
		}
	}
	
	void ReCreate()
	{
		DisAttachPrefab ();
		AttachPrefab();
	}

	public static bool IsAliveAnimation( Transform effectTrans )
	{
		if( null == effectTrans )
		{
			return false;
		}
		
		// Inactive children are included; the first child that counts as alive ends the search
		// with true, and a null transform or no alive child gives false.
		Transform [] children = effectTrans.GetComponentsInChildren<Transform>( true );
		foreach( Transform child in children )
		{
			int animationState = -1;
			int particleState = -1;
			bool renderState = false;
			
			// NcEffectBehaviour has higher priority.
			// If a NcEffectBehaviour is alive, this node is alive.
			NcEffectBehaviour [] ncScripts = child.GetComponents<NcEffectBehaviour>();
			foreach( NcEffectBehaviour ncEB in ncScripts )
			{
				// The last script on the node that reports 0 or 1 decides animationState; other
				// values leave it unchanged.
				switch( ncEB.GetAnimationState() )
				{
				case 1:
					animationState = 1;
					break;
				case 0:
	                animationState = 0;
					break;
                }
			}
			
			if( null != child.particleSystem )
			{
				particleState = 0;
				if( NgObject.IsActive( child.gameObject ) )
				{
					if( ( child.particleSystem.enableEmission && child.particleSystem.IsAlive() )
							|| 0 < child.particleSystem.particleCount )
					{
						particleState = 1;
					}
				}
			}

			// The legacy emitter is checked only when the particle system did not already mark the
			// node alive.
			if( particleState < 1 && null != child.particleEmitter )
			{
				particleState = 0;
				if( NgObject.IsActive( child.gameObject ) )
				{
					if( child.particleEmitter.emit || 0 < child.particleEmitter.particleCount )
					{
						particleState = 1;
					}
				}
			}
			
			if( null != child.renderer && child.renderer.enabled )
			{
				if( NgObject.IsActive( child.gameObject ) )
				{
					renderState = true;
				}
			}
			
			if( 0 < animationState )
			{
				return true;
			}
			
			if( 1 == particleState )
			{
				return true;
			}

			// An enabled renderer on an active node counts only if the node also has a MeshFilter,
			// TrailRenderer or LineRenderer.
			if( renderState )
			{
                if ((null != child.GetComponent<MeshFilter>()) 
                    || (null != child.GetComponent<TrailRenderer>()) 
                    || (null != child.GetComponent<LineRenderer>()))
                {
					return true;
				}
			}
		}
		return false;
	}
}
