/*
 * Holds five string fields of a festival entry and formats them as "FestivalData [title = ..., etc
 * = ...]", with null fields printed as empty text.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public class FestivalData{
		
	public string title;
	public string date;
	public string content;
	public string time;
	public string etc;
		
	public FestivalData(){}
		
	public override String ToString ()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("FestivalData [");
		sb.Append("title = " + title + ", ");
		sb.Append("date = " + date + ", ");
		sb.Append("content = " + content + ", ");
		sb.Append("time = " + time + ", ");
		sb.Append("etc = " + etc + "]");
		return sb.ToString();
	}
		
}
