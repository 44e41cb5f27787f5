/*
 * A comma-separated row of level, xp and skill points; the header row is skipped.
 */
using FileHelpers;

[DelimitedRecord(","), IgnoreEmptyLines, IgnoreFirst]
public class SkillPointsEntry
{
	public int level;
	public int xp;
	public int skillPoints;
}
