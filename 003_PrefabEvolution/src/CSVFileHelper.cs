/*
 * Parses CSV text into rows of string cells with CsvReader, then turns each row into a new
 * instance of a given type by assigning its public fields, in GetFields order, from the cells in
 * column order. When a row has fewer cells than there are fields, the remaining fields get an
 * empty string, a value type's default, or null. One Load/Read pair uses the reader's default
 * separator and lets conversion errors escape; the other passes a delimiter through and catches
 * errors, logging their message via CLog.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Reflection;
using System.Text;

using ElencySolutions.CsvHelper;

/// <summary>
/// Csv file helper.
/// CSV format
/// column1, column2, column3
/// text1, 123, abc
/// there is a space between comma and first character in a column.
/// </summary>
public class CSVFileHelper
{
	public CSVFileHelper()
	{
	}
	
	/// <summary>
	/// Load the specified csv file and fill the instance of type.
	/// the files cell array should be mapped to csv file cells sequencely.
	/// and ignore first line if necessary
	/// </summary>
	public static object[] Load(Type type, string text, bool ignoreFirst = false, bool tag = false)
	{
		// ignoreFirst drops the first record, such as a header line.
		List<List<string>> datas = Read(text, ignoreFirst);
		FieldInfo[] properties = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
		object[] objs = new System.Object[datas.Count];
		for(int i = 0; i < objs.Length; i++)
		{
			object obj = System.Activator.CreateInstance(type);
			for(int j = 0; j < properties.Length; j++)
			{
				FieldInfo info = properties[j];
				// Float cells go through float.Parse and others through Convert.ChangeType; a cell
				// that can't be converted throws, and in this overload the exception leaves Load.
				if(datas[i].Count > j)
				{
				    if(info.FieldType == typeof(float))
				    {
				        info.SetValue(obj, float.Parse(datas[i][j]));
				    }
				    else
				    {
					    info.SetValue(obj, Convert.ChangeType( datas[i][j], info.FieldType));
				    }
                }
                else
                {
                    if (info.FieldType == typeof(float))
                    {
                        info.SetValue(obj, 0f);
                    }
                    else
                    {
                        info.SetValue(obj, info.FieldType == typeof(string) ? (object)string.Empty : (info.FieldType.IsValueType ? Activator.CreateInstance(info.FieldType) : null));
                    }
                }
			}
			
			objs[i] = obj;
		}
			
		return objs;
	}
	
	/// <summary>
	/// Reads the data from text-file according to csv format.
	/// </summary>
	public static List<List<string>> Read(string text, bool ignoreFirst = false)
	{
		bool firstLine = true;
		using(CsvReader reader = new CsvReader(System.Text.Encoding.UTF8, text))
		{
			List<List<string>> datas = new List<List<string>>();
			while(reader.ReadNextRecord())
			{
				// firstLine flips after the first record, so only that one is skipped; records
				// with no fields are dropped and take no row index.
				if(ignoreFirst && firstLine)
				{
					firstLine = false;
				}
				else if(reader.Fields != null && reader.Fields.Count > 0)
				{
					datas.Add(reader.Fields);
				}
				
			}
			return datas;
		}
	}
	
	public static object[] Load(Type type, string text, string delimiter, bool ignoreFirst = false)
	{
		List<List<string>> datas = Read(text, delimiter, ignoreFirst);
		
		FieldInfo[] properties = type.GetFields();
		
		object[] objs = new System.Object[datas.Count];
		// On an exception, conversion stops and the array is still returned: rows finished before
		// the failing one are filled and the rest stay null.
		try
		{
			for(int i = 0; i < objs.Length; i++)
			{
				object obj = System.Activator.CreateInstance(type);
				for(int j = 0; j < properties.Length; j++)
				{
					if(datas[i].Count > j)
					{
						properties[j].SetValue(obj, Convert.ChangeType( datas[i][j], properties[j].FieldType));
					}
					else
					{
						properties[j].SetValue(obj, properties[j].FieldType == typeof(string) ? (object)string.Empty : (properties[j].FieldType.IsValueType ? Activator.CreateInstance(properties[j].FieldType) : null));
					}
				}
				
				objs[i] = obj;
			}	
		}
		catch(System.Exception e)
		{
			CLog.LogError(e.Message);
		}	
		
		return objs;
	}
	
	public static List<List<string>> Read(string text, string delimiter, bool ignoreFirst = false)
	{
		bool firstLine = true;
		using(CsvReader reader = new CsvReader(System.Text.Encoding.UTF8, text))
		{
			List<List<string>> datas = new List<List<string>>();
			// The delimiter is handed to ReadNextRecord; otherwise this matches the default Read.
			while(reader.ReadNextRecord(delimiter))
			{
				if(ignoreFirst && firstLine)
				{
					firstLine = false;
				}
				else if(reader.Fields != null && reader.Fields.Count > 0)
				{
					datas.Add(reader.Fields);
				}
				
			}
			return datas;
		}
	}
}
