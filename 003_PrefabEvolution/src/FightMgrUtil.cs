/*
 * Shortcuts into the running fight for scripts that only know which side they mean.
 */
using UnityEngine;

public static class FightMgrUtil
{
	public static FightContext GetFightContext()
	{
		return FightMgr.Instance.Context;
	}

	public static FightRuntimeInfo GetFightRuntimeInfo(bool isPlayer)
	{
		FightPlayerInfo info = FightMgr.Instance.GetPlayer(isPlayer ? 0 : 1);
		return info == null ? null : info.runtime;
	}

	public static int GetAniformTypeIndex(bool isPlayer)
	{
		return GetFightRuntimeInfo(isPlayer).typeIndex;
	}

	public static AnimationController GetAnimationController(bool isPlayer)
	{
		return isPlayer ? FightStage.Instance.playerController : FightStage.Instance.opponetController;
	}

	public static AnimationController GetAnimationController(FightRuntimeInfo runtime)
	{
		return runtime.controller;
	}

	/// <summary>
	/// The opponent is shown at a guardian's model scale, which picks the stage transitions' "_g"
	/// animations and timings.
	/// </summary>
	public static bool IsOpponentGuardianScale()
	{
		FightPlayerInfo opponent = FightMgr.Instance.Opponent;
		return opponent != null && !Mathf.Approximately(opponent.modelSacle, 1f);
	}
}
