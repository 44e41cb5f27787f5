/*
 * One CSV row pairing a fame threshold with an icon name; the header row and blank lines are
 * skipped.
 */
using UnityEngine;
using FileHelpers;

[DelimitedRecord(",")]
[IgnoreEmptyLines]
[IgnoreFirst]
public class FameIconEntry
{
    public int Fame;
    public string IconName;
}
