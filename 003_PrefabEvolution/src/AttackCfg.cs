/*
 * One attack animation set, found by name or by direction. The player always plays the player
 * circle. The opponent plays the opponent circle from the default pose, or the option circle that
 * begins from its current pose, so attacks can chain from the pose the last one ended in.
 * modifiers holds the two blend clips for a swipe modifier below and above 0.
 */
using System;
using UnityEngine;

[Serializable]
public class AttackCfg
{
	public string name;
	public AttackDirection direction;
	public AttackCircle player = new AttackCircle();
	public AttackCircle opponent = new AttackCircle();
	/// <summary>
	/// The pose the opponent circle ends in; options with an end pose of -1 take it too.
	/// </summary>
	public int endPose;
	public AttackCircleEntry[] options = new AttackCircleEntry[0];
	public AttackModifier[] modifiers = new AttackModifier[0];

	[Serializable]
	public class AttackCircle
	{
		public AnimationClip telling;
		public AnimationClip attack;
		public AnimationClip success;
		public AnimationClip successRecover;
		public SoundCfg[] sounds = new SoundCfg[0];
	}

	[Serializable]
	public class AttackCircleEntry
	{
		public string name;
		public int beginPose;
		public int endPose = -1;
		public AttackCircle animation = new AttackCircle();
	}

	[Serializable]
	public class AttackModifier
	{
		public AnimationClip clip;
	}

	/// <summary>
	/// Without an option the opponent circle answers the default pose; otherwise the first option
	/// that begins from pose and, when option is given, has that name. Returns null when nothing
	/// begins from pose.
	/// </summary>
	public AttackCircle FindMatchingAttackCircle(int pose, out int endPose, string option)
	{
		endPose = this.endPose;
		bool anyOption = string.IsNullOrEmpty(option);
		if (anyOption && pose == AnimationController.DEFAULT_POSE) {
			return opponent;
		}
		foreach (AttackCircleEntry entry in options) {
			if (entry.beginPose != pose) {
				continue;
			}
			if (!anyOption && entry.name != option) {
				continue;
			}
			endPose = entry.endPose;
			return entry.animation;
		}
		return null;
	}
}
