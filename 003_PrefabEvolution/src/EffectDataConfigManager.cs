/*
 * Lazily created singleton that loads EffectDataConfig prefabs from Resources, keyed by their
 * path. Load instantiates the prefab, prepares its name index and keeps the clone inactive and
 * alive across scene loads; Release and ReleaseAll destroy those clones. Lookups go either to one
 * config by path or across all loaded configs.
 */
using System.Collections.Generic;
using UnityEngine;

// singleton
public class EffectDataConfigManager
{
	static EffectDataConfigManager				m_instance = null;
	Dictionary<string, EffectDataConfig>		m_configs;
	
	EffectDataConfigManager()
	{
		m_configs = new Dictionary<string, EffectDataConfig>();
	}
	
	public static EffectDataConfigManager Instance
	{
		get
		{
			if( null == m_instance )
			{
				m_instance = new EffectDataConfigManager();
			}
			return m_instance;
		}
	}
	
	public bool Load( string prefabPath  )
	{
		// Loading an already-loaded path does nothing and still reports success.
		if( Contains ( prefabPath ) )
		{
			return true;
		}
		
		// load prefab
		Object prefab = Resources.Load( prefabPath  );
		if( null == prefab )
		{
			return false;
		}
		
		// instantiate prefab
		GameObject obj = Object.Instantiate( prefab ) as GameObject;
		
		// get data config from prefab
		EffectDataConfig config = obj.GetComponent<EffectDataConfig>();
		// Prepare has to run before any GetData by name on this config.
		config.Prepare();
		m_configs.Add( prefabPath, config );
		
		// we only need config component, so keep cloned game object hidden until released
		obj.SetActive( false );
		Object.DontDestroyOnLoad( obj );
		
		return true;
	}
	
	public void Release( string prefabPath )
	{
		if( false == Contains( prefabPath ) )
		{
			return;
		}
		
		EffectDataConfig config = Get( prefabPath );
		if( null != config )
		{
			Object.Destroy( config.gameObject );
		}
		m_configs.Remove( prefabPath );
	}
	
	public void ReleaseAll()
	{
		foreach( EffectDataConfig config in m_configs.Values )
		{
			if( null != config )
			{
				Object.Destroy( config.gameObject );
			}
		}
		m_configs.Clear();
	}
	
	// search from all data configs
	public EffectData GetData( string fxName )
	{
		// Returns the first config that has the name; Dictionary enumeration order is not defined,
		// so a name present in several configs has no fixed winner.
		foreach( KeyValuePair<string, EffectDataConfig> kv in m_configs )
		{
			EffectDataConfig config = kv.Value;
			EffectData data = config.GetData( fxName );
			if( null != data )
			{
				return data;
			}
		}
		return null;
	}
	
	// search from prefabPath's data config
	public EffectData GetData( string fxName, string prefabPath )
	{
		EffectDataConfig config = Get( prefabPath );
		if( null == config )
		{
			return null;
		}
		
		EffectData data = config.GetData( fxName );
		return data;
	}
	
	public EffectDataConfig Get( string prefabPath )
	{
		EffectDataConfig config = null;
		m_configs.TryGetValue( prefabPath, out config );
		return config;
	}
	
	public bool Contains( string prefabPath )
	{
        // Checked first because Dictionary.ContainsKey throws on a null key.
        if( null == prefabPath )
        {
            return false;
        }
		
		
		if( m_configs.ContainsKey( prefabPath ) )
		{
			return true;
		}
		return false;
	}
}
