/*
 * Switches a set of box colliders on or off together; TUIScreenMgr turns them on when it disables
 * UI input and off when it re-enables it. Instance is whichever component ran Awake last.
 */
using UnityEngine;

public class TouchFilterMgr : MonoBehaviour {

	private static TouchFilterMgr m_instance;
	public static TouchFilterMgr Instance{get{	return m_instance;}}
	public BoxCollider[] m_filters;
	
	void Awake()
	{
		m_instance=this;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	public void Enable()
	{
		if(m_filters == null)
		{
			return;
		}
		foreach(BoxCollider collider in m_filters)
		{
			collider.enabled = true;
		}
	}
	public void Disable()
	{
		if(m_filters == null)
		{
			return;
		}
		foreach(BoxCollider collider in m_filters)
		{
			collider.enabled = false;
		}
	}
}
