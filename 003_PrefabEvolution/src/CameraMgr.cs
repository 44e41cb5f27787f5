/*
 * Moves the fight camera along the camera paths of one camera set-up. Each path is a
 * CameraPathBezierAnimator in this prefab, with a name and a duration: the fight-start path plays
 * before the intro UI appears, the paths a fight stage lists play one after another while the
 * stage changes, and the idle path takes over idleDelay seconds after either.
 */
using System;
using System.Collections;
using UnityEngine;

public class CameraMgr : MonoBehaviour
{
	/// <summary>
	/// Set when the fight ends (cleared again on revive); the idle camera is not started while set.
	/// </summary>
	public static bool isFightOver;
	/// <summary>
	/// While set, StageContext puts a stage change off until the opponent is hurt again.
	/// </summary>
	public static bool isSpecialCameraLock;

	[Serializable]
	public class CameraPath
	{
		public string name;
		public CameraPathBezierAnimator animator;
		public float duration;
	}

	public CameraPath[] paths = new CameraPath[0];
	public string fightStartPath = "FightStart";
	public string idlePath = "Idle";
	public float idleDelay;

	Transform m_camera;
	CameraPathBezierAnimator m_playing;

	public static void ResetGlobalParams()
	{
		isFightOver = false;
		isSpecialCameraLock = false;
	}

	public void Init(Transform cameraTransform)
	{
		m_camera = cameraTransform;
		FightMgr.Instance.onFightEnd += HandleFightEnd;
	}

	void OnDestroy()
	{
		if (FightMgr.Instance != null) {
			FightMgr.Instance.onFightEnd -= HandleFightEnd;
		}
	}

	void HandleFightEnd()
	{
		isFightOver = true;
		CancelInvoke("PlayCameraIdle");
	}

	/// <summary>
	/// Returns how long the fight-start path lasts, 0 when it is missing.
	/// </summary>
	public float PlayFightStartCamera()
	{
		float duration = Play(fightStartPath);
		CancelInvoke("PlayCameraIdle");
		Invoke("PlayCameraIdle", duration + idleDelay);
		return duration;
	}

	public void DelayPlayCameraIdle()
	{
		CancelInvoke("PlayCameraIdle");
		Invoke("PlayCameraIdle", idleDelay);
	}

	void PlayCameraIdle()
	{
		if (isFightOver) {
			return;
		}
		Play(idlePath);
	}

	/// <summary>
	/// cameraPaths holds path names separated by '#', played in that order.
	/// </summary>
	public IEnumerator PlayStageCamera(string cameraPaths)
	{
		CancelInvoke("PlayCameraIdle");
		if (string.IsNullOrEmpty(cameraPaths)) {
			yield break;
		}
		foreach (string pathName in cameraPaths.Split('#')) {
			float duration = Play(pathName.Trim());
			if (duration > 0) {
				yield return new WaitForSeconds(duration);
			}
		}
	}

	/// <summary>
	/// Stops the running path and a pending idle, when the other set-up takes the camera.
	/// </summary>
	public void Stop()
	{
		CancelInvoke("PlayCameraIdle");
		if (m_playing != null) {
			m_playing.Pause();
			m_playing = null;
		}
	}

	float Play(string pathName)
	{
		CameraPath path = Array.Find(paths, p => p.name == pathName);
		if (path == null || path.animator == null) {
			CLog.LogWarning("Camera path \"" + pathName + "\" not found in " + name);
			return 0;
		}
		if (m_playing != null && m_playing != path.animator) {
			m_playing.Pause();
		}
		path.animator.animationTarget = m_camera;
		path.animator.Seek(0f);
		path.animator.Play();
		m_playing = path.animator;
		return path.duration;
	}
}
