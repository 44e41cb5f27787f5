/*
 * Maps each key to a list of values and creates the list on the first Put for that key. With
 * enableSameValue false, a value already stored under a key is skipped; otherwise repeats are
 * kept.
 */
using System.Collections.Generic;
using System.Text;

public class KeyListMap
{
	Dictionary<object, List<object>> m_pairs;
	bool m_enableSameValue;
	
	public KeyListMap(bool enableSameValue)
	{
		m_pairs = new Dictionary<object, List<object>>();
		m_enableSameValue = enableSameValue;
	}
	
	/// <summary>
	/// Counts keys, not values: two Puts under one key give 1.
	/// </summary>
	public int Count
	{
		get { return m_pairs.Count; }
	}
	
	public void Put(object key, object value)
	{
		List<object> objs = Get(key);
		if (objs == null)
		{
			objs = new List<object>();
			objs.Add(value);
			// A new key's first value is always added, whatever enableSameValue says.
			m_pairs.Add(key, objs);
		}
		else
		{
			if (objs.Contains(value) == false || m_enableSameValue)
			{
				objs.Add(value);
			}
		}
	}
	
	public bool Contains(object key, object value)
	{
		List<object> objs = Get (key);
		if (objs == null) {
			return false;
		}
		if (objs.Contains (value)) {
			return true;		
		}
		
		return false;
	}
	
	/// <summary>
	/// Returns the live dictionary, so edits made through it change this map. After Clear, the
	/// returned dictionary is no longer this map's storage.
	/// </summary>
	public Dictionary<object, List<object>> GetPairs()
	{
		return m_pairs;
	}
	
	public List<object> Get(object key)
	{
		List<object> objs = null;
		m_pairs.TryGetValue(key, out objs);
		return objs;
	}
	
	public void Clear()
	{
		m_pairs = new Dictionary<object, List<object>>();
	}
	
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		
		sb.Append("--KeyListMap Start--\n");
		
		foreach (KeyValuePair<object, List<object>> pair in m_pairs)
		{
			object key = pair.Key;
			sb.Append("key: " + key);
			sb.Append("\n");
			
			List<object> values = Get(key);
			
			int index = 0;
			
			foreach (object obj in values)
			{
				sb.Append(string.Format("{0}: {1}", index, obj.ToString()));
				sb.Append("\n");
				
				index++;
			}
		}
		
		sb.Append("--KeyListMap End--\n");
		
		return sb.ToString();
	}
}
