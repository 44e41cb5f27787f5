/*
 * Edit-mode tool: ticking calculateNow makes Update run Calculate once, and Calculate handles
 * every opponent stage transaction that matches stageKind. For each match it scales the opponent
 * and snapshots the three cameras' local transforms. It then lets DoCalculate move the opponent
 * offset and the stage camera, and afterwards restores the snapshot and resets the offset. The
 * resulting positions and angle reach the console only in debug builds. Afterwards the cameras are
 * back at their snapshot, the offset is reset, and the opponent keeps its new scale.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CalculateStageParams : MonoBehaviour
{
	public int stageKind = 1;
	public Transform m_stagePlayer;
	public Transform m_stageOpponent;
	public Transform m_stageOpponentOffset;
	public Transform m_stageCamera;
	public Transform m_mainCamera;
	public Transform m_mirrorCamera;
	public AnimationCfgExtra m_opponentCfgExtra;
	public AnimationCfgExtra m_playerCfgExtra;

	public bool isGuardianScale = false;
	public bool calculateNow = false;

	void Start()
	{
	}

	void Update()
	{
		if ( calculateNow )
		{
			// The flag is cleared before Calculate runs, so one tick triggers exactly one run,
			// even if Calculate throws.
			calculateNow = false;
			Calculate();
		}
	}

	/// <summary>
	/// Snapshot of the three cameras' local transforms, written by SaveOriginParams and read back
	/// by RestoreOriginParams within the same Calculate iteration.
	/// </summary>
	private Vector3 stageCamera_local_position_init;
	private Quaternion stageCamera_local_rotation_init;
	private Vector3 mainCamera_local_position_init;
	private Quaternion mainCamera_local_rotation_init;
	private Vector3 mirrorCamera_local_position_init;
	private Quaternion mirrorCamera_local_rotation_init;

	private void SaveOriginParams()
	{
		stageCamera_local_position_init = m_stageCamera.localPosition;
		stageCamera_local_rotation_init = m_stageCamera.localRotation;

		mainCamera_local_position_init = m_mainCamera.localPosition;
		mainCamera_local_rotation_init = m_mainCamera.localRotation;

		mirrorCamera_local_position_init = m_mirrorCamera.localPosition;
		mirrorCamera_local_rotation_init = m_mirrorCamera.localRotation;
	}

	/// <summary>
	/// Puts back what DoCalculate moved, so each matching configuration starts from the same camera
	/// pose; the offset has no snapshot and is returned to its reset local state instead.
	/// </summary>
	private void RestoreOriginParams()
	{
		m_stageCamera.localPosition = stageCamera_local_position_init;
		m_stageCamera.localRotation = stageCamera_local_rotation_init;

		m_mainCamera.localPosition = mainCamera_local_position_init;
		m_mainCamera.localRotation = mainCamera_local_rotation_init;

		m_mirrorCamera.localPosition = mirrorCamera_local_position_init;
		m_mirrorCamera.localRotation = mirrorCamera_local_rotation_init;

		TransformUtil.ResetTransformLocal( m_stageOpponentOffset );
	}

	/// <summary>
	/// The player configuration is looked up by the opponent entry's name, so both lists pair
	/// entries by stage name. The save, calculate, restore order must stay intact, or a later match
	/// would start from the previous match's moved camera.
	/// </summary>
	void Calculate()
	{
		foreach ( StageTransactionCfg cfg in m_opponentCfgExtra.stageTransactions )
		{
			if ( cfg.stageKind == stageKind )
			{
				string name = cfg.name;

				if ( Debug.isDebugBuild )
				{
					CLog.Log( "---------------------------------" );
					CLog.Log( "Calculate for " + name + " isGuardianScale: " + isGuardianScale );
				}

				StageTransactionCfg playerCfg = AnimationConfiguration.SelectStageTransitionCfgByStageName(m_playerCfgExtra.stageTransactions, name);

				InitStageOpponent();
				SaveOriginParams();
				DoCalculate( cfg, playerCfg );
				RestoreOriginParams();
			}
		}
	}

	/// <summary>
	/// Guardian opponents get a uniform scale of 1.21 and others 1.1. The scale is set before the
	/// snapshot, so RestoreOriginParams does not put it back.
	/// </summary>
	private void InitStageOpponent()
	{
		if ( isGuardianScale )
		{
			m_stageOpponent.localScale = new Vector3( 1.21f, 1.21f, 1.21f );
		}
		else
		{
			m_stageOpponent.localScale = new Vector3( 1.1f, 1.1f, 1.1f );
		}
	}

	void DoCalculate( StageTransactionCfg opponentCfg, StageTransactionCfg playerCfg )
	{
		Vector3 opponentPos		= this.m_stageOpponent.position;
		Vector3 playerPos		= this.m_stagePlayer.position;

		float cameraHeight		= 3f;

		// Resetting first makes the configured dx and dz the whole offset, so the world position
		// read next reflects only this configuration and the offset's parent transform.
		TransformUtil.ResetTransformLocal( m_stageOpponentOffset );

		// stage opponent
		float dx				= opponentCfg.opponentStageDx;
		float dz				= opponentCfg.opponentStageDz;

		m_stageOpponentOffset.localPosition	= new Vector3(dx, 0f, dz);
		Vector3 opponentCalPos				= m_stageOpponentOffset.position;

		// stage player
		float playerMovedDistance;
		Vector3 newPlayerPos				= VectorUtil.CalculatePoint( opponentCalPos, playerPos, cameraHeight, out playerMovedDistance );

		// camera
		Vector3 oldDir						= opponentPos - playerPos;
		Vector3 newDir						= opponentCalPos - playerPos;

		Vector2 v1							= new Vector2( oldDir.x, oldDir.z );
		Vector2 v2							= new Vector2( newDir.x, newDir.z );
		// Vector2.Angle is unsigned (0 to 180) and is measured on the ground plane between the
		// player-to-opponent direction before and after the offset. For example, oldDir (0,0,10)
		// and newDir (10,0,10) give 45, which becomes -45 when isClockwiseRotate is false.
		float degrees						= Vector2.Angle( v1, v2 );
		
		// 对单机战和人人战，设置统一的顺时针旋转从右侧观看
		if ( !opponentCfg.isClockwiseRotate )
		{
			degrees = -degrees;
		}
		
		// The stage camera is centred between the moved opponent and the moved player, then turned
		// about its own up axis, since Transform.Rotate defaults to local space. The turn adds to
		// its current rotation, which is why the snapshot is taken first.
		Vector3 squarePos					= (opponentCalPos + newPlayerPos) / 2f;
		m_stageCamera.position				= squarePos;

		float deltaDegrees					= degrees;
		m_stageCamera.Rotate( Vector3.up, deltaDegrees );

		// update mainCamera
		Vector3 mainCameraLocalPosition		= m_mainCamera.position;
		Quaternion mainCameraLocalRotation	= m_mainCamera.rotation;

		// update mirrorCamera
		Vector3 mirrorCameraLocalPosition	= m_mirrorCamera.position;
		Quaternion mirrorCameraLocalRotation= m_mirrorCamera.rotation;

		// 由于左右玩家镜像需要用到位置和旋转数据，故此这里取巧。
		Vector3 cameraLocalPosition;	// this param is temporary
		Quaternion cameraLocalRotation;	// this param is temporary
		// Stage kind 1 reports the mirror camera's world pose, and any other kind reports the main
		// camera's.
		if ( this.stageKind == 1 )
		{
			cameraLocalPosition = mirrorCameraLocalPosition;
			cameraLocalRotation = mirrorCameraLocalRotation;
		}
		else
		{
			cameraLocalPosition = mainCameraLocalPosition;
			cameraLocalRotation = mainCameraLocalRotation;
		}

		if ( Debug.isDebugBuild )
		{
			CLog.Log( "StageOpponent init position: " + VectorUtil.Vector3ToString( opponentPos ) );
			CLog.Log( "StagePlayer init position: " + VectorUtil.Vector3ToString( playerPos ) );
			CLog.Log( "StageOpponent final position: " + VectorUtil.Vector3ToString( opponentCalPos ) );
			CLog.Log( "StagePlayer final position: " + VectorUtil.Vector3ToString( newPlayerPos ) );
			CLog.LogWarning( "Rotated Degress: " + degrees );
			CLog.LogWarning( "PlayerMovedDistance: " + playerMovedDistance );
			CLog.LogWarning("Camera position: " + VectorUtil.Vector3ToString(cameraLocalPosition));
			CLog.LogWarning("Camera rotation: " + VectorUtil.Vector3ToString(cameraLocalRotation.eulerAngles));
		}
	}
}
