using FileHelpers;

/// <summary>
/// One row of chaos/skin_cfg: a skin of an aniform, the class division from which it is offered
/// (division 0 is the aniform's default skin), the four items crafting it takes and its price in
/// crystals.
/// </summary>
[IgnoreEmptyLines, IgnoreFirst, DelimitedRecord(",")]
public class SkinConfig
{
    public int characterIndex;
    public int skinIndex;
    [FieldNullValue(typeof(int), "0")]
    public int division;
    [FieldNullValue(typeof(int), "0")]
    public int item1id;
    [FieldNullValue(typeof(int), "0")]
    public int item2id;
    [FieldNullValue(typeof(int), "0")]
    public int item3id;
    [FieldNullValue(typeof(int), "0")]
    public int item4id;
    [FieldNullValue(typeof(int), "0")]
    public int price;
}
