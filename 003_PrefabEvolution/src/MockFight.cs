/*
 * Vocabulary for scripted mock fights: which object an action drives, what kind of action it is,
 * which body anchor something attaches to, and how that anchor is rotated. Every member has an
 * explicit value, and None is zero where it exists, so data stored by number keeps its meaning if
 * members are reordered.
 */
using UnityEngine;

public enum MockFightActionObject
{
	None = 0,
	Defender = 1,
	Attacker = 2,
	EntryGate = 3,
	HPBar = 4,
	FightControlButtons = 5,
	MainCamera = 6,
	FightResults = 7,
	QTEButton = 8,
	ScreenMessage = 9,
	CombatMessage = 10
}

/// <summary>
/// There is no None member here, so the default value is Animation.
/// </summary>
public enum MockFightActionType
{
	Animation = 0,
	Position = 1,
	Camera = 2,
	Sound = 3,
	Effect = 4,
	Damage = 5,
	Chat = 6,
	Trigger = 7,
	Fury = 8,
	TimeScale = 9,
	Animator = 10,
	Enable = 11,
	MutiCamera = 12,
	DodgeCount = 13,
	BlockCount = 14
}

public enum MockFightAnchorPoint
{
  None = 0,
  Halo = 1, // character.healthBar
  Head = 2, // character.chatBoxTop 
  LeftEye = 3, // character.leftEye 
  RightEye = 4, // character.rightEye
  Mouth = 5, // character.mouth
  Torso = 6, // character.body
  Back = 7, // character.back
  LeftShoulder = 8, // character.leftShoulder
  RightShoulder = 9, // character.rightShoulder
  LeftArm = 10, // character.leftForeArm 
  RightArm = 11, // character.rightForeArm 
  LeftHand = 12, // character.leftHand
  RightHand = 13, // character.rightHand
  LeftLeg = 14, // character.leftForeLeg
  RightLeg = 15, // character.rightForeLeg
  LeftFoot = 16, // character.leftFoot
  RightFoot = 17, // character.rightFoot
  Tail = 18, // character.tail
  Addon = 19, // add mechanical parts attached to character
  Aura = 20, // character.aura
  Root = 21 // character.base
}

public enum MockFightAnchorRotation
{
	None = 0,
	Identity = 1,
	Forward = 2,
	Backward = 3
}
