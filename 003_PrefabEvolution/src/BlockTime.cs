/*
 * Holds block prepare and recover durations; the * operator returns a new scaled copy and leaves
 * the original unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class BlockTime
{
	public float prepare;
	public float recover;

	public BlockTime()
	{
	}

	public BlockTime(BlockTime t)
	{
		prepare = t.prepare;
		recover = t.recover;
	}

	public static BlockTime operator *(BlockTime t, float scale)
	{
		BlockTime time = new BlockTime(t);
		time.prepare *= scale;
		time.recover *= scale;
		return time;
	}
}
