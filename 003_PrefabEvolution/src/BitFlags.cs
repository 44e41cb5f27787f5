/*
 * Keeps an open-ended set of numbered on/off flags in a growable list of ints, 31 flags per int,
 * so flag n sits in element n/31 at bit n%31. SetFlag appends zero elements as needed, while
 * GetFlag treats any flag past the list end as off. Set and Get exchange the raw int list, and Get
 * returns the live list itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;


//common bit flags class like cpp unsigned long [int index]
//we use unsigned int link-table to implement it
//unity 2.0 build in bit flags class only supports 32 bits
public class BitFlags
{
	/// <summary>
	/// SetFlag only uses offsets 0 to 30, so it never sets an int's sign bit.
	/// </summary>
	private const int FLAG_COUNT = 31;

	/// <summary>
	/// The m_datas.
	/// </summary>
	List<int> m_datas;
	
	public BitFlags()
	{
		m_datas = new List<int>();
	}
	
	public void Set(List<int> datas)
	{
		m_datas.Clear();
		if(datas != null)
			m_datas.AddRange(datas);
	}
	
	public List<int> Get()
	{
		return m_datas;
	}
	
	/// <summary>
	/// Zeroes every element but keeps the list length.
	/// </summary>
	public void Clear()
	{
		int count = m_datas.Count;
		for(int i = 0; i < count; i++)
		{
			m_datas[i] = 0;
		}
	}
	
	public void SetFlag(int flag, bool on)
	{
		// Example: flag 40 gives index 1, offset 9; on an empty list two zero ints are appended
		// before bit 9 of element 1 is set.
		int index = flag / FLAG_COUNT;
		int offset = flag % FLAG_COUNT;
		int count = m_datas.Count;
		if(index >= count)
		{
			for(int i = count; i <= index; i++)
			{
				m_datas.Add(0);
			}
		} 
		int data = 0;
		if(on == true)
		{
			data = m_datas[index] | (1 << offset);
		}
		else
		{
			data = m_datas[index] & (~(1 << offset));
		}
		
		m_datas[index] = data;
	}
	
	public bool GetFlag(int flag)
	{
		int index = flag / FLAG_COUNT;
		int offset = flag % FLAG_COUNT;
		int count = 0;
		if(m_datas != null)
			count = m_datas.Count;
		
		if(index >= count)
		{
			return false;
		}
		else
		{
			int result = (m_datas[index] >> offset) & 1;
			return result > 0 ? true : false;
		}
		
	}
	
	
	public override string ToString()
	{
		StringBuilder builder = new StringBuilder();
		builder.Append("[BitFlags]: ");
		if(m_datas == null || m_datas.Count == 0)
		{
			builder.Append("0");
			return builder.ToString();
		}
		for(int i = 0; i < m_datas.Count; i++)
		{
			builder.Append("(" + i + ")");
			builder.Append(m_datas[i].ToString());
			builder.Append(", ");
		}
		return builder.ToString();
	}
}
