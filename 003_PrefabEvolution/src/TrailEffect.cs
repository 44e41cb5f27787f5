/*
 * Effect wrapper for a weapon trail. It parents the effect root to the target and registers the
 * prefab's WeaponTrail with the role's TrailAnimationController. Stop only pauses emission, so the
 * trail already drawn fades out before the effect destroys itself.
 */
using UnityEngine;

public class TrailEffect : Effect 
{
	private WeaponTrail						m_trail;

	private TrailAnimationController		m_trailController;

	protected override void AttachPrefab ()
	{
		base.AttachPrefab();
		m_trail = PrefabTrans.GetComponent<WeaponTrail>();
		if(m_trail == null)
		{
			return;
		}

	    // Relies on InitRootTransform having already set m_trailController from the role.
	    m_trailController.AddTrail(m_trail);
	}

	protected override void InitRootTransform (Transform roleTrans, Transform targetTrans, EffectData data, Transform rootTrans)
	{
		rootTrans.parent = targetTrans;
		rootTrans.ResetTransformLocal();
		m_trailController = roleTrans.gameObject.GetComponent<TrailAnimationController>();
	}

	protected override void InitData (EffectData data)
	{

	}

	// Update is called once per frame
    override public void Update()
    {
        if (m_trail != null)
        {
            int count = m_trail.GetSectionCount();
            // Destroys only once Stop has paused the trail and every section has aged out,
            // unregistering the trail from the controller first.
            if (count <= 0 && m_trail.IsPaused)
            {
                m_trailController.RemoveTrail(m_trail);
                m_trail = null;
                m_trailController = null;
                Destroy();
            }
        }
    }

	override public void Stop() //stop emit
    {
        if (m_trail != null)
        {
            m_trail.IsPaused = true;
        }
    }
}
