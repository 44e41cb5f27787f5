/// <summary>
/// How an ability effect's number is meant: as a plain value or as a percent of its base
/// (AbilityHelper, StringToEnum.StringToValueType).
/// </summary>
public enum ValueType
{
    Value,
    Percent,
}
