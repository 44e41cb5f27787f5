/// <summary>
/// Holds one parsed mission condition, made of a keyword, a value text and a comparator, and
/// provides static helpers that evaluate comparators. Check puts actual on the left, so GreaterThan
/// with actual 5 and required 3 returns true. CheckBool handles only True and False. Any comparator
/// a helper does not handle yields false.
/// </summary>
public class PropertyCondition
{
	public string keyword;
	public string value;
	public ComparatorType comparatorType;

	public PropertyCondition()
	{}

	public static bool Check(int actual, int required, ComparatorType comparatorType)
	{
		switch (comparatorType)
		{
			case ComparatorType.Equal:
				return actual == required;
			case ComparatorType.GreaterThan:
				return actual > required;
			case ComparatorType.LessThan:
				return actual < required;
			case ComparatorType.GreaterThanOrEqual:
				return actual >= required;
			case ComparatorType.LessThanOrEqual:
				return actual <= required;
			case ComparatorType.NotEqual:
				return actual != required;
			default:
				return false;
		}
	}

    public static bool CheckBool(bool actual, ComparatorType comparatorType)
    {
        switch (comparatorType)
        {
            case ComparatorType.True:
                return actual;
            case ComparatorType.False:
                return !actual;
            default:
                return false;
        }
    }
}
