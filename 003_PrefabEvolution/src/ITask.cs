/*
 * A task that exposes a read-only description and a float progress.
 */
using System;

public interface ITask
{
	string Description
	{
		get;
	}
	
	float Progress
	{
		get;
	}
}
