/*
 * One comma-separated shop row describing a monster offered in a division; the header row and
 * blank lines are skipped, and fields map to columns in declaration order.
 */
using UnityEngine;
using FileHelpers;

[DelimitedRecord(",")]
[IgnoreFirst]
[IgnoreEmptyLines]
public class AniformShopEntry
{
    public int division;
    public string monsterName;
    public int monsterTypeIndex;
    public int skin;
    /// <summary>
    /// An empty price cell is read as 0.
    /// </summary>
    [FieldNullValue(typeof(int), "0")]
    public int price;
    public int monsterLevel;
    public int strength;
    public int agility;
    public int hp;
    public int elementType;
    public int baseDamage;
}
