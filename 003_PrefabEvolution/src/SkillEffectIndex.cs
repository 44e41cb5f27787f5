/*
 * The characters TestEffect plays its effect on; the value is passed as the monster type index the
 * effect's name is resolved for.
 */
public enum SkillEffectIndex
{
	OnFrosty,
	OnOpponent
}
