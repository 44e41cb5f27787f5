/*
 * The named points of a character skeleton that effects attach to; a SkeletonData maps each to a
 * bone path. The set is the one scripted fights use (MockFightAnchorPoint).
 */
public enum SkeletonAnchorPosition
{
	None,
	Halo,
	Head,
	LeftEye,
	RightEye,
	Mouth,
	Torso,
	Back,
	LeftShoulder,
	RightShoulder,
	LeftArm,
	RightArm,
	LeftHand,
	RightHand,
	LeftLeg,
	RightLeg,
	LeftFoot,
	RightFoot,
	Tail,
	Addon,
	Aura,
	Root
}
