/*
 * Holds one row of a comma-separated reward config: a reward string and its day.
 */
using UnityEngine;
using FileHelpers;

[DelimitedRecord(",")]
[IgnoreFirst()]
[IgnoreEmptyLines()]
public class DailyRewardEntry
{
	public string reward;
	public int day;
}
