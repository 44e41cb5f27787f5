/*
 * One move to another fight stage. The opponent's entry drives the change: its stage and fix
 * animations, where the opponent ends up (dx, dz from its stage point), which way the stage turns
 * and when and how long the player turns and moves. The player's entry of the same name gives the
 * player's turn and move animations. The "_g" values are used when the opponent has a guardian's
 * scale; a move duration of 0 means the length of the move animation.
 */
using System;
using UnityEngine;

[Serializable]
public class StageTransactionCfg
{
	public string name;
	public int stageKind;

	public AnimationClip stage;
	public AnimationClip fix;
	public AnimationClip fix_g;
	public AnimationClip turn;
	public AnimationClip move;

	public float opponentStageDx;
	public float opponentStageDz;
	public bool isClockwiseRotate;

	public float playerBeginTurnTime;
	public float playerEndTurnTime;
	public float playerBeginMoveTime;
	public float playerMoveDuration;
	public float playerMoveDuration_g;

	public SoundCfg[] sounds = new SoundCfg[0];
}
