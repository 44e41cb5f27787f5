/*
 * Settings in which a character animation plays: fight, preview or chamber.
 */
using UnityEngine;

public enum AnimationScenario{
	Fight,
	Preview,
	Chamber
}
