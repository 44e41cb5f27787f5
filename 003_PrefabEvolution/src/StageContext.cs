/*
 * Runs the opponent stage change in a fight: it moves the opponent to a configured offset, places
 * the player a fixed gap away, and turns both and the stage camera by a shared angle. Init caches
 * the controllers and stage transforms and listens for hit-point changes. ChangeStage either runs
 * the change at once or, while the special camera lock is on, stores it until the opponent takes
 * damage. InternalChangeStage picks the configs, saves the starting poses, works out every final
 * value and starts the animations and the stage camera. It also schedules StageOver. The public
 * FinalSet and Rotate methods apply the stored results, and the getters expose the chosen clips
 * and timings.
 */
using UnityEngine;
using System;
public class StageContext : MonoBehaviour
{
	/// <summary>
	/// Raised from Camera_FinalSet with the stage kind, after the stage camera has been placed and
	/// the camera manager switched.
	/// </summary>
	public static event Action<int> OnFightStageChanged;

	/// <summary>
	/// Must run before ChangeStage. It caches the controllers and stage transforms from
	/// FightStage.Instance, sets the final gap to 3 units and subscribes to hit-point changes,
	/// which Clear undoes.
	/// </summary>
	public void Init()
	{
		FightStage fightStage = FightStage.Instance;
		m_playerController = fightStage.playerController;
		m_opponentController = fightStage.opponetController;
		m_stagePlayer = fightStage.stagePlayer;
		m_stageOpponent = fightStage.stageOpponent;
		m_stageCamera = fightStage.stageCamera;
		
		m_stageOpponentOffset = CreateStageOpponentOffset();

		m_finalBetweenDistance = 3.0f;

		m_isDelayChange = false;
		FightMgr.Instance.onHpChanged += HandleonHpChanged;
	}

	/// <summary>
	/// Reuses the opponent's child named Offset, or creates one with a reset local transform. A
	/// local offset set on it can then be read back as a world position.
	/// </summary>
	private Transform CreateStageOpponentOffset()
	{
		string offsetNodeName = "Offset";
		Transform opponentNode = m_stageOpponent;
		Transform offsetNode = opponentNode.Find(offsetNodeName);
		if (offsetNode == null)
		{
			GameObject child = new GameObject(offsetNodeName);
			offsetNode = child.transform;
			offsetNode.parent = opponentNode;
			TransformUtil.ResetTransformLocal(offsetNode);
		}
		return offsetNode;
	}

	/// <summary>
	/// While a change is deferred, further calls return at once and the first pending kind is kept.
	/// If the special camera lock is on, the kind is stored and the change waits for
	/// OnOpponentHurt.
	/// </summary>
	public void ChangeStage(int stageKind)
	{
		if (m_isDelayChange) return;
		m_stageKind = stageKind;

		if (!CheckChangeStageConditions())
		{
			m_isDelayChange = true;
			return;
		}

		InternalChangeStage(stageKind);
	}

	bool CheckChangeStageConditions()
	{
		if (CameraMgr.isSpecialCameraLock)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Only a drop in the opponent's hit points counts. When the pre-stun special hit flag is set,
	/// the hit counts only outside the Attacking state, and the flag is then cleared; during
	/// Attacking the flag stays set.
	/// </summary>
	void HandleonHpChanged(FightRuntimeInfo runtime, int oldHp, int newHp)
	{
		if (!runtime.isPlayer && newHp < oldHp)
		{
			if (AnimationController.preStunSpecialHit)
			{
				if (AnimationController.GetCurrentState() != AnimationController.State.Attacking)
				{
					OnOpponentHurt();
					AnimationController.preStunSpecialHit = false;
				}
			}
			else
			{
				OnOpponentHurt();
			}
		}
	}

	/// <summary>
	/// Runs a deferred change once the camera lock has been released. Without a pending change it
	/// does nothing.
	/// </summary>
	void OnOpponentHurt()
	{
		if (!m_isDelayChange) return;
		if (!CheckChangeStageConditions()) return;
		InternalChangeStage(m_stageKind);
	}

	void InternalChangeStage(int stageKind)
	{
		// Clearing the deferral flag first lets later ChangeStage calls through again, even when
		// the stage entry lookup below fails and returns early.
		m_isDelayChange = false;
		m_stageKind = stageKind;
		// The opponent's randomly chosen transition decides the stage name. The player's
		// transition and the stage entry are then looked up by that name.
		m_opponentCfg = m_opponentController.animationCfg.SelectStageTransitionCfgRandom(stageKind);
		string stageName = m_opponentCfg.name;
		if (Debug.isDebugBuild)
		{
			string log = string.Format("stageKind = {0}, stageName = {1}", stageKind, stageName);
			CLog.Log(log);
		}
		m_playerCfg = m_playerController.animationCfg.SelectStageTransitionCfgByStageName(stageName);										  
		int opponentTypeIndex = FightMgrUtil.GetAniformTypeIndex(false);
		bool gs = FightMgrUtil.IsOpponentGuardianScale();
		m_fightStageCfg = FightStageCfg.Instance.Find(opponentTypeIndex, stageName, gs);
		if (m_fightStageCfg == null)
		{
			CLog.LogWarning ("[ChangeStage] Can't find m_fightStageCfg. Params: opponentTypeIndex=" + opponentTypeIndex + ", stageName=" + stageName);
			return;
		}
		// The starting poses must be saved before the final values below, which are measured from
		// the player's starting position.
		Opponent_SaveParams();
		Player_SaveParams();
		Camera_SaveParams();

		// Resetting the offset first makes the configured dx and dz relative to the opponent's
		// current pose, so repeated changes do not add up.
		TransformUtil.ResetTransformLocal(m_stageOpponentOffset);
		float dx =  m_opponentCfg.opponentStageDx;
		float dy = 0.0f;
		float dz = m_opponentCfg.opponentStageDz;
		m_stageOpponentOffset.localPosition = new Vector3(dx, dy, dz);

		ai_position_final = m_stageOpponentOffset.position;
		// The player's final point comes from the opponent's final point, the player's start and
		// the gap. CalculatePoint also reports how far the player moves.
		p_position_final = VectorUtil.CalculatePoint(ai_position_final, p_position_init, m_finalBetweenDistance, out m_playerMovedDistance);

		Vector3 aipTop = ai_position_init - p_position_init;
		Vector3 aifTop = ai_position_final - p_position_init;
		Vector2 aip = new Vector2(aipTop.x, aipTop.z);
		Vector2 aif = new Vector2(aifTop.x, aifTop.z);
		// Vector2.Angle on the XZ plane gives an unsigned 0 to 180 degrees. For example, a
		// direction of (0,1) turning to (1,0) yields 90, which becomes -90 when the config is not
		// clockwise.
		m_aniformRotatedDegrees = Vector2.Angle(aip, aif);
		if (!m_opponentCfg.isClockwiseRotate)
		{
			m_aniformRotatedDegrees = -m_aniformRotatedDegrees;
		}
		// The stage camera goes to the midpoint, so an opponent at (0,0,4) and a player at (0,0,1)
		// give (0,0,2.5).
		c_position_final = (ai_position_final + p_position_final) / 2.0f;

		FXOuter.Instance.StopOpponentStunFX();
		m_opponentController.ChangeStage();

		m_playerController.LookAtOpponent();

		PlayStageCamera();

		// StageOver runs after the entry's stageOverTime seconds to end the change and show the UI
		// again.
		Invoke("StageOver", GetStageOverTime());
		
		EndFightEffect.instance.HideFightScreenUI();
	}

	/// <summary>
	/// Drops the cached configs and transforms and unsubscribes, so Init must run again before the
	/// next change.
	/// </summary>
	public void Clear()
	{
		m_opponentCfg = null;
		m_playerCfg = null;
		m_fightStageCfg = null;
		
		m_playerController = null;

		m_stagePlayer = null;
		m_stageOpponent = null;
		m_stageCamera = null;
		m_stageOpponentOffset = null;

		m_isDelayChange= false;

		FightMgr.Instance.onHpChanged -= HandleonHpChanged;
	}


	void Opponent_SaveParams()
	{
		ai_position_init = m_stageOpponent.position;
		ai_local_rotation_init = m_stageOpponent.localRotation;
	}

	void Opponent_FinalLocate()
	{
		m_stageOpponent.position = ai_position_final;
	}

	void Opponent_FinalRotate()
	{
		float degrees = GetAnimformRotatedDegrees();
		Opponent_Rotate(degrees);
	}

	public void Opponent_FinalSet()
	{
		Opponent_FinalLocate();
		Opponent_FinalRotate();
	}

	/// <summary>
	/// Rotation always starts from the saved initial local rotation and turns about the object's up
	/// axis. The angle is therefore absolute rather than cumulative, and the call can be repeated
	/// with growing angles; the player and camera versions below work the same way.
	/// </summary>
	public void Opponent_Rotate(float degrees)
	{
		m_stageOpponent.localRotation = ai_local_rotation_init;
		m_stageOpponent.Rotate(Vector3.up, degrees);
	}

	void Player_SaveParams()
	{
		p_position_init = m_stagePlayer.position;
		p_local_rotation_init = m_stagePlayer.localRotation;
	}

	void Player_FinalLocate()
	{
		m_stagePlayer.position = p_position_final;
	}

	void Player_FinalRotate()
	{
		float degrees = GetAnimformRotatedDegrees();
		Player_Rotate(degrees);
	}

	public void Player_FinalSet()
	{
		Player_FinalLocate();
	}

	public void Player_Rotate(float degrees)
	{
		m_stagePlayer.localRotation = p_local_rotation_init;
		m_stagePlayer.Rotate(Vector3.up, degrees);
	}

	void Camera_SaveParams()
	{
		c_local_rotation_init = m_stageCamera.localRotation;
	}

	void Camera_FinalLocate()
	{
		m_stageCamera.position = c_position_final;
	}

	void Camera_FinalRotate()
	{
		float degrees = GetAnimformRotatedDegrees();
		Camera_Rotate(degrees);
	}

	/// <summary>
	/// The game camera's world position and rotation are read before the stage camera moves and
	/// written back afterwards, so this call leaves its world pose as it was. Then the camera
	/// manager for the new stage kind takes over and listeners are told.
	/// </summary>
	public void Camera_FinalSet()
	{
		Transform mainCamTr = FightMgr.Instance.gameCamera.transform;
		Vector3 mainCamPos = mainCamTr.position;
		Quaternion mainCamRot = mainCamTr.rotation;

		Camera_FinalLocate();
		Camera_FinalRotate();

		mainCamTr.position = mainCamPos;
		mainCamTr.rotation = mainCamRot;
		if (Debug.isDebugBuild)
		{
			CLog.Log("MainCamera local position: " + VectorUtil.Vector3ToString(mainCamTr.localPosition));
			CLog.Log("MainCamera local rotation: " + VectorUtil.Vector3ToString(mainCamTr.localRotation.eulerAngles));
		}

		CameraMgrSet.Instance.SetCurrentCameraMgr(m_stageKind);
		CameraMgr cameraMgr = CameraMgrSet.Instance.GetCurrentCameraMgr();
		cameraMgr.DelayPlayCameraIdle();

		if (OnFightStageChanged != null)
		{
			OnFightStageChanged(m_stageKind);
		}
		if (Debug.isDebugBuild)
		{
			CLog.Log("CurrentCameraMgr.name: " + CameraMgrSet.Instance.GetCurrentCameraMgrName());
		}
	}

	public void Camera_Rotate(float degrees)
	{
		m_stageCamera.localRotation = c_local_rotation_init;
		m_stageCamera.Rotate(Vector3.up, degrees);
	}

	void PlayStageCamera()
	{
		string cameraPaths = m_fightStageCfg.cameraPaths;
		CameraMgr cameraMgr = CameraMgrSet.Instance.GetCurrentCameraMgr();
		StartCoroutine(cameraMgr.PlayStageCamera(cameraPaths));
	}

	public float GetPlayerBeginTurnTime()
	{
		return m_opponentCfg.playerBeginTurnTime;
	}

	public float GetPlayerEndTurnTime()
	{
		return m_opponentCfg.playerEndTurnTime;
	}

	public float GetPlayerTurnDuration()
	{
		float duration = m_opponentCfg.playerEndTurnTime - m_opponentCfg.playerBeginTurnTime;
		return duration;
	}

	public float GetPlayerBeginMoveTime()
	{
		return m_opponentCfg.playerBeginMoveTime;
	}

	/// <summary>
	/// Uses the guardian-scale duration when that mode is on. A duration of 0 falls back to the
	/// length of the player's move clip.
	/// </summary>
	public float GetPlayerMoveDuration()
	{
		bool gs = FightMgrUtil.IsOpponentGuardianScale();
		float duration = gs ? m_opponentCfg.playerMoveDuration_g : m_opponentCfg.playerMoveDuration;
		if (duration == 0)
		{
			AnimationClip ac = GetAnimMove();
			duration = ac.length;
		}
		return duration;
	}

	public float GetAnimformRotatedDegrees()
	{
		return m_aniformRotatedDegrees;
	}

	public float GetFinalBetweenDistance()
	{
		return m_finalBetweenDistance;
	}

	public float GetPlayerMovedDistance()
	{
		return m_playerMovedDistance;
	}

	public string GetAnimName()
	{
		string animName = m_opponentCfg.name;
		return animName;
	}

	public AnimationClip GetAnimStage()
	{
		AnimationClip animStage = m_opponentCfg.stage;
		return animStage;
	}

	public AnimationClip GetAnimFix()
	{
		bool gs = FightMgrUtil.IsOpponentGuardianScale();
		AnimationClip animFix = gs ? m_opponentCfg.fix_g : m_opponentCfg.fix;
		return animFix;
	}

	public AnimationClip GetAnimTurn()
	{
		AnimationClip animTurn = m_playerCfg.turn;
		return animTurn;
	}

	public AnimationClip GetAnimMove()
	{
		AnimationClip animMove = m_playerCfg.move;
		return animMove;
	}

	public float GetStageOverTime()
	{
		return	m_fightStageCfg.stageOverTime;
	}


	public Vector3 PlayerFinalPosition
	{
		get
		{
			return p_position_final;
		}
	}

	void StageOver()
	{
		FightMgr.Instance.EndOpponentStageChanging();
		EndFightEffect.instance.ShowUI();
	}

	public StageTransactionCfg m_opponentCfg;
	
	StageTransactionCfg m_playerCfg;

	FightStageEntry m_fightStageCfg;
	
	AnimationController m_opponentController;
	AnimationController m_playerController;

	Transform m_stagePlayer;
	Transform m_stageOpponent;
	Transform m_stageCamera;

	Transform m_stageOpponentOffset;

	Vector3 p_position_init;
	Quaternion p_local_rotation_init;
	Vector3 p_position_final;

	Vector3 ai_position_init;
	Quaternion ai_local_rotation_init;
	Vector3 ai_position_final;

	Quaternion c_local_rotation_init;
	Vector3 c_position_final;
	int m_stageKind;

	float m_playerMovedDistance;
	/// <summary>
	/// Target gap between the two fighters, set in Init.
	/// </summary>
	float m_finalBetweenDistance;
	/// <summary>
	/// Signed yaw between the opponent's start and final directions as seen from the player's
	/// start.
	/// </summary>
	float m_aniformRotatedDegrees;

	/// <summary>
	/// True while a requested change waits for the camera lock to clear and the opponent to be hit.
	/// </summary>
	bool m_isDelayChange;
}
