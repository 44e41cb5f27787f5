/*
 * The fight's two camera set-ups and the one driving the camera now. FightMgr loads both when a
 * fight starts and unloads them with the fight; the stage context switches between them when the
 * fight stage changes.
 */
using UnityEngine;

public class CameraMgrSet
{
	static CameraMgrSet s_instance;

	CameraMgr m_left;
	CameraMgr m_right;
	CameraMgr m_current;

	public static CameraMgrSet Instance
	{
		get
		{
			if (s_instance == null) {
				s_instance = new CameraMgrSet();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Instantiates the CameraMgr prefab of that name from Resources next to the camera, so its
	/// paths share the camera's stage space, and lets it drive the camera.
	/// </summary>
	public static CameraMgr Load(string name, Transform cameraTransform)
	{
		GameObject prefab = Resources.Load(name, typeof(GameObject)) as GameObject;
		if (prefab == null) {
			CLog.LogError("CameraMgr prefab not found: " + name);
			return null;
		}
		GameObject go = Object.Instantiate(prefab) as GameObject;
		go.name = prefab.name;
		go.transform.parent = cameraTransform.parent;
		TransformUtil.ResetTransformLocal(go.transform);

		CameraMgr cameraMgr = go.GetComponent<CameraMgr>();
		cameraMgr.Init(cameraTransform);
		return cameraMgr;
	}

	public void SetLeftCameraMgr(CameraMgr cameraMgr)
	{
		m_left = cameraMgr;
	}

	public void SetRightCameraMgr(CameraMgr cameraMgr)
	{
		m_right = cameraMgr;
	}

	public void SetCurrentCameraMgr(CameraMgrType type)
	{
		CameraMgr next = type == CameraMgrType.Left ? m_left : m_right;
		if (m_current != null && m_current != next) {
			m_current.Stop();
		}
		m_current = next;
	}

	/// <summary>
	/// Stage kind 1 is the mirrored stage, the one CalculateStageParams works out with the mirror
	/// camera.
	/// </summary>
	public void SetCurrentCameraMgr(int stageKind)
	{
		SetCurrentCameraMgr(stageKind == 1 ? CameraMgrType.Right : CameraMgrType.Left);
	}

	public CameraMgr GetCurrentCameraMgr()
	{
		return m_current;
	}

	public string GetCurrentCameraMgrName()
	{
		return m_current != null ? m_current.name : string.Empty;
	}

	public void Unload()
	{
		if (m_left != null) {
			Object.Destroy(m_left.gameObject);
		}
		if (m_right != null) {
			Object.Destroy(m_right.gameObject);
		}
		m_left = null;
		m_right = null;
		m_current = null;
	}
}
