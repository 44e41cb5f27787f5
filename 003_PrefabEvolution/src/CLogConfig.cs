/*
 * On Start, copies three inspector switches into CLog's static log flags, unless
 * GameCore.BuildName matches an entry of the semicolon-separated enableAllLogsForBuilds list, in
 * which case all three are turned on.
 */
using UnityEngine;

public class CLogConfig : MonoBehaviour {
	public bool enableLog = false;
	public bool enableLogWarning = false;
	public bool enableLogError = true;
	public string enableAllLogsForBuilds = string.Empty;
	
	// Use this for initialization
	void Start () {
		bool enableAllLogs = CheckEnableAllLogs();
		if(enableAllLogs)
		{
			CLog.enableLog = true;
			CLog.enableLogWarning = true;
			CLog.enableLogError = true;
			
			Debug.Log("Enable all logs");
		}
		else
		{
            CLog.enableLog = enableLog;
		    CLog.enableLogWarning = enableLogWarning;
		    CLog.enableLogError = enableLogError;
			
			Debug.Log("Enable logs with conifg");
		}		
	}
	
	/// <summary>
	/// Checks the enable logs.
	/// 
	/// Check the build name 
	/// </summary>
	bool CheckEnableAllLogs()
	{
		if(string.IsNullOrEmpty(enableAllLogsForBuilds))
			return false;
		
		if(string.IsNullOrEmpty(GameCore.BuildName))
			return false;
		
		// Each entry must match the whole build name, ignoring case: "Dev;QA" enables all logs for
		// build "qa" but not for "qa2".
		string[] buildlist = enableAllLogsForBuilds.Split(';');
		string buildName = GameCore.BuildName.ToLower();
		
		foreach(string item in buildlist)
		{
			if(item.ToLower().Equals( buildName ) == true)
				return true;
		}
		
		return false;
	}
}
