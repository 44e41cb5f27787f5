/*
 * Scene-wide effect scheduler: callers queue EffectEvents with AddEvent and get back an id, and
 * each frame ProcessEvents fires events whose delay has passed, building a TrailEffect or FXEffect
 * for create requests and stopping matching effects for delete requests. Live effects are kept in
 * m_effects by id; an effect leaves that map when its Destroy calls DisAttachEffect, not when
 * DeleteEffect is called. Awake creates the queue and map and publishes the static instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectManager : MonoBehaviour
{
	List<EffectEvent>				m_events;
	Dictionary<int, Effect>			m_effects;
	int     						m_idCount;
	private static EffectManager	m_instance;
	
	public static EffectManager Instance
	{
		get 
		{
			return m_instance;
		}
	}
	
	void Awake()	
	{
		m_instance = this;
		Prepare();
	}
	
	void Start()
	{
	}
	
	void Prepare()
	{
		m_events = new List<EffectEvent>();
		m_effects = new Dictionary<int, Effect>();
	}
	
	/// <summary>
	/// Empties the queue and the map and restarts ids at 1 without stopping or destroying any
	/// effect.
	/// </summary>
	public void Clear()
	{
		m_events.Clear();
		m_effects.Clear();
		m_idCount = 0;
	}
	
	void Update()
	{
		ProcessEvents();
	}
	
	public int AddEvent( EffectEvent ee )
	{
		// Every event, delete requests included, takes the next id; for create events this becomes
		// the effect's ID, so a caller can later delete by the returned value.
		m_idCount++;
		ee.m_effectId = m_idCount;
		
		m_events.Add( ee );
		
		return ee.m_effectId;
	}

	void ProcessEvents()
	{
		int count = m_events.Count;
		// Walks backwards so RemoveAt never shifts an entry that has not yet been visited.
		for( int i = count - 1 ; i >= 0 ; i-- )
		{
			EffectEvent ee = m_events[ i ];
			bool isTimeFinished = false;
			switch( ee.m_eventType )
			{
			case EffectEventType.CREATE_FX:
				isTimeFinished = ee.Update();
				if( true == isTimeFinished )
				{
					ProcessEvent_CreateFX( ee );
					m_events.RemoveAt( i );
				}
				break;
			case EffectEventType.DELETE_FX_BY_FXID:
			case EffectEventType.DELETE_FX_BY_OBJ_FXNAME:
				isTimeFinished = ee.Update();
				if( true == isTimeFinished )
				{
					ProcessEvent_DeleteFX( ee );
					m_events.RemoveAt( i );
				}
				break;
			}
		}
	}
	
	public void RemoveEvents( GameObject obj, EffectEventType eventType )
	{
		int count = m_events.Count;
		for( int i = count - 1 ; i >= 0 ; i-- )
		{
			EffectEvent ee = m_events[ i ];
			if( ee.m_obj == obj )
			{
				if( ee.m_eventType == eventType )
				{
					m_events.RemoveAt( i );
				}
			}
		}
	}

	void ProcessEvent_CreateFX( EffectEvent ee )
	{
		if( null == ee.m_effectData )
		{
			return;
		}
		
		EffectType type = ee.m_effectData.type;
		Effect effect = null;
		if( type ==   EffectType.TRAIL )
		{
			effect = new TrailEffect();
		}
		else
		{
			effect = new FXEffect();
		}
		
		effect.Init( ee.m_obj, ee.m_effectData, ee.m_skeletonData, ee.m_speedRate, ee.m_rotateParam );
		// The effect takes the id AddEvent handed out for this event.
		effect.ID = ee.m_effectId;
		AddEffect( effect );
	}
	
	void ProcessEvent_DeleteFX( EffectEvent ee )
	{
		if( ee.m_eventType == EffectEventType.DELETE_FX_BY_FXID )
		{
			int id = ee.m_stopEffectId;
			DeleteEffect( id );
		}
		else
		{
			GameObject obj = ee.m_obj;
			string fxName = ee.m_effectData.name;
			DeleteEffect( obj, fxName );
		}
	}
	
	void AddEffect( Effect effect )
	{
		// The manager is set even when the id is already present, in which case the new effect is
		// not stored.
		effect.SetManager( this );
		if( m_effects.ContainsKey( effect.ID ) )
		{
			return;
		}
		m_effects.Add( effect.ID, effect );
	}
	
	public void DeleteEffect( int effectId )
	{
		Effect effect = FindEffect( effectId );
		DeleteEffect( effect );
	}
	
	public void DeleteEffect( GameObject obj, string fxName )
	{
		Effect effect = FindEffect( obj, fxName );
		DeleteEffect( effect );
	}

	public void DeleteEffect( Effect effect )
	{
		if( null != effect )
		{
			// For FXEffect, Stop calls Destroy, which removes the effect from m_effects through
			// DisAttachEffect.
			effect.Stop();
		}
	}
	
	public void DisAttachEffect( Effect effect )
	{
		if( null != effect )
		{
			m_effects.Remove( effect.ID );
		}
	}
	
	public Effect FindEffect( int fxId )
	{
		Effect effect = null;
		m_effects.TryGetValue( fxId, out effect );
		return effect;
	}
	
	public Effect FindEffect( GameObject obj, string fxName )
	{
		foreach( KeyValuePair<int, Effect> kv in m_effects )
		{
			Effect curEffect = kv.Value;
			
			GameObject refObject = curEffect.getRole();
			if( refObject != obj )
			{
				continue;
			}
			
			EffectData data = curEffect.GetEffectData();
			// Returns the first match in dictionary order; fxName must not be null because Equals
			// is called on it.
			if( fxName.Equals( data.name ) )
			{
				return curEffect;
			}
		}
		return null;
	}
	
	public Effect FindEffect( string fxName )
	{
		foreach( KeyValuePair<int, Effect> kv in m_effects )
		{
			Effect curEffect = kv.Value;
			
			EffectData data = curEffect.GetEffectData();
			if( fxName.Equals( data.name ) )
			{
				return curEffect;
			}
		}
		return null;
	}
	
	public void StopEffectsByType( GameObject obj, EffectType type )
	{
		// temporary list
		List<int> findedEffects = new List<int>();
		
		foreach( KeyValuePair<int, Effect> kv in m_effects )
		{
			Effect curEffect = kv.Value;
			
			EffectData data = curEffect.GetEffectData();
			if( null == data )
			{
				continue;
			}
			
			if( curEffect.getRole() != obj )
			{
				continue;
			}
			
			if( data.type == type )
			{
				findedEffects.Add( kv.Key );
			}
		}

		// Keys are gathered first because deleting removes the effect from m_effects through
		// DisAttachEffect, and changing a dictionary during its foreach throws.
		foreach( int key in findedEffects )
		{
			DeleteEffect( key );
		}
	}

	public void StopEffectsByCategory( GameObject obj, EffectCategory category )
	{
		// temporary list
		List<int> findedEffects = new List<int>();
		
		foreach( KeyValuePair<int, Effect> kv in m_effects )
		{
			Effect curEffect = kv.Value;
			
			EffectData data = curEffect.GetEffectData();
			if( null == data )
			{
				continue;
			}
			
			if( curEffect.getRole() != obj )
			{
				continue;
			}
			
			if( data.category == category )
			{
				findedEffects.Add( kv.Key );
			}
		}

		foreach( int key in findedEffects )
		{
			DeleteEffect( key );
		}
	}
}
