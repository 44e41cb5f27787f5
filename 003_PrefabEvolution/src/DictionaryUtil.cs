using System;
using System.Collections.Generic;

public class DictionaryUtil
{
	private DictionaryUtil ()
	{
	}

	/// <summary>
	/// Convert the specified list to dictionary.
	/// <param name='list'>
	/// The list to be convert.
	/// </param>
	/// <returns>The Dictionary<string, int>.
	/// </returns>
	/// </summary>
	public static Dictionary<string, int> Convert(List<string> list)
	{
		Dictionary<string, int> dic = new Dictionary<string, int>();
		int count = list.Count;
		for(int i=0; i < count; i++)
		{
			string key = list[i];
			if(! dic.ContainsKey(key))
			{
				dic.Add(key, 1);
			}
			else
			{
				dic[key] = dic[key] + 1;
			}
		}
		return dic;
	}

	/// <summary>
	/// Filter the specified dictionary, which key-value item contains its value is quite big. 
	/// </summary>
	/// <param name='dic'>
	/// Dic.
	/// </param>
	/// <param name='min'>
	/// Minimum value.
	/// </param>
	public static Dictionary<string, int> Filter(Dictionary<string, int> dic, int min)
	{
		Dictionary<string, int> target = new Dictionary<string, int>();
		foreach (KeyValuePair<string, int> item in dic)
		{
			if(item.Value >= min)
			{
				target.Add(item.Key, item.Value);
			}
		}
		return target;
	}
}
