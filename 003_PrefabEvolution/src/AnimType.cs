/*
 * Kinds of combat animation: attack variants, being hit, block and dodge.
 */
using UnityEngine;

public enum AnimType
{
	Attack,
	NextAttack,
	PrevAttack,
	BeHit,
	Block,
	Dodge,
}
