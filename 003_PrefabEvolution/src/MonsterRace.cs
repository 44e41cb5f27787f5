/*
 * Monster races and creature types, both numbered from zero.
 */
using UnityEngine;

public enum MonsterRace
{
	Validusaurus = 0,
	Lycan = 1
}

public enum MonstersType
{
	Dinosaur = 0,
	Insect,
	Lizard,
	Mammal,
	Monster,
	Rock,
	Invalid,
}
