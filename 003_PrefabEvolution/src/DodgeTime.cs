/*
 * Holds the prepare, dodging and recover durations of a dodge; total sums all three, and * returns
 * a new scaled copy, so 0.2/0.5/0.3 times 2 gives a total of 2.0.
 */
using System;
using UnityEngine;

[Serializable]
public class DodgeTime
{
	public float prepare;
	public float dodging;
	public float recover;

	public DodgeTime()
	{
	}

	public DodgeTime(DodgeTime t)
	{
		prepare = t.prepare;
		dodging = t.dodging;
		recover = t.recover;
	}

	public float total
	{
		get { return prepare + dodging + recover; }
	}
	
	public static DodgeTime operator *(DodgeTime t, float scale)
	{
		DodgeTime time = new DodgeTime(t);
		time.prepare *= scale;
		time.dodging *= scale;
		time.recover *= scale;
		return time;
	}
}
