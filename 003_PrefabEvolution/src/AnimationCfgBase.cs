/*
 * One of a character's animation assets. GameCharacterLoader loads the parts its mask selects (the
 * assets "<animation>_essential", "_attack", "_defend" and "_extra") and each copies its share into
 * the AnimationConfiguration the controller gets.
 */
using UnityEngine;

public abstract class AnimationCfgBase : ScriptableObject
{
	public abstract void CopyTo(AnimationConfiguration animCfg);
}
