/*
 * Shifts the target's depth by m_deltDepth on enable and by the negative amount on disable, so
 * each enable and disable pair cancels out.
 */
using UnityEngine;

public class UIDepthChanger : MonoBehaviour
{
	public GameObject m_target;

	public int m_deltDepth;

	void Start()
	{
	}

	void OnEnable()
	{
		ChangeDepth();
	}

	void OnDisable()
	{
		ResumeDepth();
	}

	public void ChangeDepth()
	{
		TransformUtil.ChangeDepth(m_target.transform, m_deltDepth);
	}

	public void ResumeDepth()
	{
		TransformUtil.ChangeDepth(m_target.transform, -m_deltDepth);
	}
}
