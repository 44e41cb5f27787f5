/*
 * Parses integers with a fallback and joins strings with a separator.
 */
using System.Text;

public static class StringUtil
{
	public static int StringToInt(string s, int defaultValue = 0)
	{
		int value = 0;
		// Null, non-numeric or out-of-range input fails TryParse and yields defaultValue.
		if (int.TryParse(s, out value))
		{
			return value;
		}
		
		return defaultValue;
	}
	
	public static string StringArrayToString(string[] strs, char contactChar)
	{
		if (strs == null)
		{
			return null;
		}
		
		StringBuilder sb = new StringBuilder();
		
		for (int i=0; i<strs.Length; i++)
		{
			sb.Append(strs[i]);
			// Puts the separator only between items: {"a","b"} with ',' gives "a,b".
			if (i!=strs.Length-1)
			{
				sb.Append(contactChar);
			}
		}
		
		return sb.ToString();
	}
}
