/*
 * One comma-separated row pairing a level with its HP multiplier; the header row and blank lines
 * are skipped.
 */
using UnityEngine;
using FileHelpers;

[DelimitedRecord(",")]
[IgnoreFirst]
[IgnoreEmptyLines]
public class AniformLevelAttribute
{
    public int level;
    public float hpMultiplier;
}
