/*
 * Base for a runtime visual effect: Init resolves the anchor transform on the role, then builds an
 * "FX" root object carrying an EffectComponent, lets the subclass place the root and set up its
 * play state, and finally instantiates the data's prefab under that root. The EffectComponent
 * forwards each frame's Update to the subclass, and FXEffect's Stop calls Destroy, which removes
 * the prefab, the root and the registration with the manager given to SetManager. Type and
 * PlayType read the stored data, so they need Init to have run first.
 */
using UnityEngine;

public abstract class Effect
{
	EffectData			m_data = null;
	Transform			m_roleTrans = null;
	Transform			m_targetTrans = null;
	Transform			m_rootTrans = null;
	Transform			m_prefabTrans = null;
	float				m_speedRate = 1.0f;
	EffectRotateParam	m_rotateParam = null;
    int					m_id;
	EffectComponent		m_component;
	EffectManager		m_manager = null;
	
	//-----------------
	protected abstract void InitRootTransform( Transform roleTrans, Transform targetTrans, EffectData data, Transform rootTrans );
	protected abstract void InitData( EffectData data );
	public	 abstract void Update();
	public   abstract void Stop();
	//-----------------

	public int ID
	{
		get { return m_id; } set { m_id = value; }
	}
	
	public EffectType Type
	{
		get { return m_data.type; }
	}
	
	public EffectPlayType PlayType
	{
		get { return m_data.playType; }
	}

	public GameObject getRole()
	{
		if( null != m_roleTrans )
		{
			return m_roleTrans.gameObject;
		}
		return null;
	}
	
	public EffectData GetEffectData()
	{
		return m_data;
	}

	public void SetManager( EffectManager manager )
	{
		m_manager = manager;
	}
	
	protected Transform PrefabTrans
	{
		get { return m_prefabTrans; }
	}
	
	/// <summary>
	/// Returns without setting anything when role or data is null. Without a skeleton the role's
	/// own transform is the anchor; with one, the anchor is looked up by data.position.
	/// </summary>
	public void Init( GameObject role, EffectData data, SkeletonData skeleton, 
		float speedRate, EffectRotateParam rotateParam )
	{
		if( null == role || null == data )
		{
			return;
		}
		
		m_roleTrans = role.transform;
		
		Transform targetTrans = null;
		if( null != skeleton )
		{
			targetTrans = skeleton.GetSkeletonAnchorPoint( role, data.position );
		}
		else
		{
			targetTrans = m_roleTrans;
		}
		
		Init( targetTrans, data, speedRate, rotateParam );
	}
	
	void Init( Transform targetTrans, EffectData data, float speedRate, EffectRotateParam rotateParam )
	{
		if( null == targetTrans || null == data )
		{
			return;
		}
		
		m_targetTrans = targetTrans;
		m_data = data;
		m_speedRate = speedRate;
		m_rotateParam = rotateParam;
		
		// Order matters: the root must exist before InitData and AttachPrefab, and m_data must
		// already be set because subclasses read PlayType from it.
		CreateRoot();
		
		// initialize
		InitData( m_data );
		
		// attach prefab to root transform
		AttachPrefab();
	}
	
	void CreateRoot()
	{
		GameObject obj = new GameObject( "FX" );
		m_rootTrans = obj.transform;
		
		m_component = obj.AddComponent<EffectComponent>();
		m_component.SetEffect( this );
	   
		InitRootTransform( m_roleTrans, m_targetTrans, m_data, m_rootTrans );
		
		// The root is given the anchor object's layer, and Attach later copies the root's layer
		// onto the prefab.
		int layer = m_targetTrans.gameObject.layer;
		TransformUtil.SetLayer( m_rootTrans, layer, true );
		
		// rotate
		if( m_data.enableGameRotate && m_rotateParam != null && false == Mathf.Approximately( m_rotateParam.degrees, 0.0f ) )
		{
			// This rotation is added on top of whatever InitRootTransform set, and only when the
			// data enables it and the angle is not approximately zero.
			m_rootTrans.Rotate( m_rotateParam.axis, m_rotateParam.degrees, m_rotateParam.relativeTo );
		}
	}
	
	protected virtual void AttachPrefab()
	{
		GameObject prefab = m_data.prefab;
		GameObject effectObj = Object.Instantiate( prefab ) as GameObject;
		Attach( effectObj.transform, m_rootTrans, m_data );
		m_prefabTrans = effectObj.transform;
		
		// adjust speed
		AdjustSpeedRuntime( effectObj, m_speedRate );
	}
	
	public static void AdjustSpeedRuntime( GameObject target, float fSpeedRate )
	{
		// Passes the speed rate to every NcEffectBehaviour under the target, inactive ones
		// included, except those that are NcParticleSystem.
		NcEffectBehaviour [] ncScripts = target.GetComponentsInChildren<NcEffectBehaviour>( true );
		foreach( NcEffectBehaviour ncEB in ncScripts )
		{
			NcParticleSystem ncPS = ncEB as NcParticleSystem;
			if( ncPS != null )
			{
				continue;
			}
			
			ncEB.OnUpdateEffectSpeed( fSpeedRate, true );
		}
	}
	
	protected virtual void DisAttachPrefab()
	{
		if( null != m_prefabTrans )
		{
			GameObject effectObj = m_prefabTrans.gameObject;
			Object.Destroy( effectObj );
			m_prefabTrans = null;
		}
	}
	
	protected void Destroy()
	{
		// Tears down in order prefab, root, then manager registration; each field is nulled, so a
		// repeated call finds nothing left to destroy or unregister.
		DisAttachPrefab();
		
		if( null != m_rootTrans )
		{
			Object.Destroy( m_rootTrans.gameObject );
			m_rootTrans = null;
		}
		
		if( null != m_manager )
		{
			m_manager.DisAttachEffect( this );
			m_manager = null;
		}
	}
	
	static void Attach( Transform effectTrans, Transform rootTrans, EffectData data )
	{
		Vector3 pos = data.offset;
		// Setting parent keeps the world transform and would change the local rotation and scale,
		// so both are saved and restored; the prefab keeps its own local rotation and scale under
		// the root and sits at data.offset.
		Quaternion oldRot = effectTrans.localRotation;
		Vector3 scale = effectTrans.localScale;

		effectTrans.parent = rootTrans;
		effectTrans.localPosition = pos;
		effectTrans.localRotation = oldRot;
		effectTrans.localScale = scale;
		
		int layer = rootTrans.gameObject.layer;
		TransformUtil.SetLayer( effectTrans, layer, true );
	}
	
	public Transform GetTransform()
	{
		return m_rootTrans;
	}
}
