/*
 * Tracks server time from the last received value plus local elapsed real time, and splits a
 * number of seconds into time parts.
 */
using System ;
using UnityEngine;

public class TimeUtil  
{
	static int s_serverTime;
	static float s_realTime;
	
	public static int ServerTime
	{
		get{
            // Adds the whole real seconds elapsed since the last set: set to 1000 at realtime 5.0
            // and read at 8.7, it gives 1003. If it was never set, it counts from startup.
            return s_serverTime + (int)(Time.realtimeSinceStartup-s_realTime);
		}
		set{
			s_serverTime = value;
			s_realTime = Time.realtimeSinceStartup;
		}
	}
	
	public static float ServerToClientRealTime(long serverTimestamp)
	{
		// Maps a server timestamp onto the realtimeSinceStartup clock: timestamp 1010 with
		// ServerTime 1003 at realtime 8.7 gives 15.7.
		return serverTimestamp-ServerTime + Time.realtimeSinceStartup;
	}
	
	
	public static int GetUnixTimestamp()
	{
		DateTime unixBeginTime =new DateTime(1970, 1, 1);         //Unix纪元开始时间,这里必须填1970-1-1
		DateTime nowTime= System.DateTime.UtcNow;                 //当前时间
		long ns=nowTime.Ticks-unixBeginTime.Ticks;                //得出的时间间隔单位为100纳秒
		ns/=10;                                                   //转化为微秒
		return (int)(ns/1000000);                                 //最终得出的unix-timestamp为秒级
	}
	
	///<summary>
	/// Convert time to DHMS format which includes day, h, M, s.
    /// </summary>
	/// <returns>
	/// The time to DHMS.
	/// </returns>
	/// <param name='seconds'>
	/// Seconds.
	/// </param>
	public static int[] ConvertTimeToDHMS(int seconds)
	{
		// 90061 seconds gives 1 day, 1 hour, 1 minute and 1 second.
		int m = seconds / 60;
		int s = seconds % 60;
		
		int h = m / 60;
		m = m % 60;
		
		int d= h / 24;
		h = h % 24;
		
		int[] DHMS = new int[4];
		DHMS[0] = d;
		DHMS[1] = h;
		DHMS[2] = m;
		DHMS[3] = s;
		
		return DHMS;
	}
	
	public static int[] ConvertTimeToHMS(int seconds)
	{
		int m = seconds / 60;
		int s = seconds % 60;
		
		// Hours are not wrapped at 24: 90061 gives 25, 1, 1.
		int h = m / 60;
		m = m % 60;
		
		int[] HMS = new int[3];
		HMS[0] = h;
		HMS[1] = m;
		HMS[2] = s;
		
		return HMS;
	}
}
