/*
 * One row of the combo library CSV. An empty id cell reads as 0 and an empty name as "", which
 * marks the row as another level of the preceding combo.
 */
using FileHelpers;

[IgnoreFirst]
[IgnoreEmptyLines]
[DelimitedRecord(",")]
public class ComboPrototypeEntry
{
#region required fields
    [FieldNullValue(typeof(int), "0")]
    public int id;
    [FieldNullValue(typeof(string), "")]
    public string name;
#endregion

    public int level;

    public string abilityName;
}
