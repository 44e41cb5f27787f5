/*
 * Static helpers for int and object arrays: null-tolerant emptiness and length checks,
 * element-by-element equality for jagged arrays, flat arrays and int lists, conversions to an int
 * array or a joined string, and a forward scan for a non-null element. The list comparison can
 * sort first, then copies both lists to arrays and hands them to the flat array comparison, which
 * the jagged overload also calls once per row.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;

public class ArrayUtil
{
	public ArrayUtil ()
	{
	}

	public static bool IsNullOrEmpty(object[] objs)
	{
		if(objs == null || objs.Length == 0)
			return true;

		return false;
	}

	public static int Count(int[] arr)
	{
		if(arr == null)
			return 0;

		return arr.Length;
	}

	public static int Count(object[] arr)
	{
		if(arr == null)
			return 0;

		return arr.Length;
	}

	public static void Print(int[] arr)
	{
		StringBuilder build = new StringBuilder();
		for(int i = 0; i < arr.Length; i++)
			build.Append(arr[i]+" ");
		
		string str = build.ToString();
		CLog.Log(str);
	} 
	
	public static bool CheckEqual(int[][] arr1, int[][] arr2)
	{
		if (arr1 == arr2)
			return true;
		
		// Reached only when the references differ, so if one side is null the other is not; two
		// nulls already returned true at the reference check.
		if((arr1==null && arr2!=null)||(arr1!=null && arr2==null))
			return false;
			
		if(arr1.Length != arr2.Length)
			return false;
		
		for(int i = 0; i < arr1.Length; i++)
		{
			if(!CheckEqual(arr1[i], arr2[i]))
				return false;
		}
		
		return true;
	}
	
	public static bool CheckEqual(int[] arr1, int[] arr2)
	{
		if (arr1 == arr2)
			return true;
		
		if((arr1==null && arr2!=null)||(arr1!=null && arr2==null))
			return false;
		
		if(arr1.Length != arr2.Length)
			return false;
		
		for(int i = 0; i < arr1.Length; i++)
		{
			if(arr1[i] != arr2[i])
				return false;
		}
		
		return true;
	}
	
	public static bool CheckEqual(List<int> list1, List<int> list2, bool isSortBeforeCheck)
	{
		if (list1 == list2)
			return true;
		
		if((list1==null && list2!=null)||(list1!=null && list2==null))
			return false;
		
		if(list1.Count != list2.Count)
			return false;
		
		// List.Sort reorders the callers' lists in place; with sorting, [3,1] and [1,3] compare
		// equal, without it they differ.
		if(isSortBeforeCheck)
		{
			list1.Sort();
			list2.Sort();
		}
		
		int[] arr1 = list1.ToArray();
		int[] arr2 = list2.ToArray();
		
		bool ret = CheckEqual(arr1, arr2);
		
		return ret;
	}
	
	public static int[] IntListToIntArray(IList<int> list)
	{
		int num = list.Count;
		int[] arr = new int[num];
		for(int i = 0; i < num; i++)
		{
			arr[i] = list[i];
		}
		return arr;
	}
	
	public static string StringArrayToString(string[] strs, string separator, bool endLineWithSeparator)
	{
		StringBuilder builder = new StringBuilder();
		for(int i = 0; i < strs.Length;i++)
		{
			builder.Append(strs[i]);
			// With separator "," and ["a","b"] this gives "a,b", or "a,b," when
			// endLineWithSeparator is true.
			if(i != strs.Length-1 || endLineWithSeparator == true)
			{
				builder.Append(separator);
			}
		}
		return builder.ToString();
	}
	
	public static object FindFirstNotNullObject(object[] objs, int startIndex = 0)
	{
		// Null comes back both when every element from startIndex on is null and when startIndex
		// is at or past the end.
		for(int i = startIndex; i < objs.Length; i++)
		{
			if(objs[i] != null)
			{
				return objs[i];
			}
		}
		return null;
	}
	
}
