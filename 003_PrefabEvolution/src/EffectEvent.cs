/*
 * Carries one queued request for the EffectManager: create an effect on an object, or delete one
 * by effect id or by object and name, each after a delay. The factories fill only the fields their
 * type needs, and Update reports when the delay measured from creation has passed.
 */
using UnityEngine;

public class EffectEvent
{
    public EffectEventType			m_eventType;
    public float					m_delay;
    public float					m_startTime;
    public float					m_curTime;
    public int						m_effectId;
    public GameObject				m_obj;
    public SkeletonData				m_skeletonData;
    public Transform				m_transTarget;
    public EffectData				m_effectData;
    public float					m_speedRate;
    public EffectRotateParam		m_rotateParam;
	public int						m_stopEffectId;

    private EffectEvent( EffectEventType eventType )
    {
        m_eventType = eventType;
    }

    // event factory
    public static EffectEvent EventCreateFX( GameObject obj, SkeletonData skeletonData, EffectData effectData,
		float delay, float speedRate, EffectRotateParam rotateParam )
    {
        EffectEvent ee = new EffectEvent( EffectEventType.CREATE_FX );
        ee.m_obj = obj;
        ee.m_skeletonData = skeletonData;
        ee.m_effectData = effectData;
        ee.SetDealy( delay );
        ee.m_speedRate = speedRate;
        ee.m_rotateParam = rotateParam;
        return ee;
    }

    public static EffectEvent EventDelFX( int effectId, float delay )
    {
        EffectEvent ee = new EffectEvent( EffectEventType.DELETE_FX_BY_FXID );
        ee.m_stopEffectId = effectId;
        ee.SetDealy( delay );
        return ee;
    }

    public static EffectEvent EventDelFX( GameObject obj, string fxName, float delay )
    {
        EffectEvent ee = new EffectEvent( EffectEventType.DELETE_FX_BY_OBJ_FXNAME );
        ee.m_obj = obj;
		
		// create only fake effect data
		EffectData fakeFXData = new EffectData( );
		fakeFXData.name = fxName;
		ee.m_effectData = fakeFXData; 
        ee.SetDealy( delay );
        return ee;
    }

    void SetDealy( float delay )
    {
        m_delay = delay;
        // Both times are absolute here; Update later turns m_curTime into elapsed time.
        m_startTime = Time.time;
        m_curTime = Time.time;
    }

    public bool Update()
    {
        // Created at time 10 with a 0.5 delay, this returns true from time 10.5 on; a zero delay
        // is ready on the first call.
        m_curTime = Time.time - m_startTime;
        if( m_curTime >= m_delay )
        {
            return true;
        }
        return false;
    }
}
