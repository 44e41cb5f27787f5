/*
 * Logs device memory totals from SystemInfo, which are already in MB, beside Profiler byte counts
 * converted to MB.
 */
using UnityEngine;

public class ProfilerUtil
{
	public static void LogMemorySize()
	{
		int systemMemorySize = SystemInfo.systemMemorySize;
		int graphicMemorySize = SystemInfo.graphicsMemorySize;
		// Two integer divisions truncate to whole MB: 3,500,000 bytes becomes 3417 KB, then 3 MB.
		uint totalAllocatedMemory = Profiler.GetTotalAllocatedMemory() / 1024 / 1024;
		uint totalReservedMemory = Profiler.GetTotalReservedMemory() / 1024 / 1024;
		uint totalUnusedReservedMemory = Profiler.GetTotalUnusedReservedMemory() / 1024 / 1024;
		
		CLog.Log(string.Format("[Memory]SystemMemory={0}MB, GraphicsMemory={1}MB, TotalReservedMemory={2}MB, TotalAllocatedMemory={3}MB, TotalUnusedReservedMemory={4}MB", 
			systemMemorySize,
			graphicMemorySize,
			totalReservedMemory,
			totalAllocatedMemory,
			totalUnusedReservedMemory));
	}
}
