/*
 * Keeps TData records in insertion order for subclasses. Both SetDatas overloads replace the
 * contents; duplicates and repeated ids are accepted. GetDatas returns a new array, and GetData
 * throws when the index is out of range.
 */
using System.Collections.Generic;

//==========================================================//
public class TData
{
	public int id;
}

//==========================================================//
public abstract class TDataMgr
{
	protected List<TData> myDatas = new List<TData>();

	protected TDataMgr() {}

	public void SetDatas(TData[] datas)
	{
		Clear();
		for (int i=0; i<datas.Length; i++)
		{
			AddData(datas[i]);
		}
	}
	
	public void SetDatas(List<TData> datas)
	{
		Clear();
		myDatas.AddRange(datas);
	}

	public TData[] GetDatas()
	{
		return myDatas.ToArray();
	}

	public void AddData(TData data)
	{
		myDatas.Add(data);
	}
	public int Count
	{
		get
		{
			return myDatas.Count;
		}
	}

	public void Clear()
	{
		myDatas.Clear();
	}

	public TData GetData(int index)
	{
		return myDatas[index];
	}
}
