/*
 * Persists an On/Off frame-rate display setting in PlayerPrefs. The static constructor loads it,
 * defaulting to Off. The setter acts only on a real change: it notifies onFPSStateChange
 * subscribers, then saves.
 */
using System;

using UnityEngine;

public class FPSStateCfg
{
	public enum FPSState
	{
		On,
		Off,
	}
	
	private const string FPS_STATE_KEY = "FPSState";
	
	private static FPSState m_fpsState = FPSState.Off;
	public static event Action<FPSState> onFPSStateChange;
	
	static FPSStateCfg()
	{
		Load();
	}
	
	public static FPSState fpsState
	{
		get
		{
			return m_fpsState;
		}
		set
		{
			if (m_fpsState == value)
			{
			    return;
			}
			
			m_fpsState = value;
			if (onFPSStateChange != null)
			{
			    onFPSStateChange(m_fpsState);
			}
			
			SaveFpsState();
		}
	}
	
	private static void Load()
	{
		try
		{
			// The current value is the default for a missing key; a stored string that isn't a
			// member name makes Enum.Parse throw, leaving Off and logging a warning.
			m_fpsState = (FPSState)Enum.Parse(typeof(FPSState), PlayerPrefs.GetString(FPS_STATE_KEY, m_fpsState.ToString()));
		}
		catch (Exception e)
		{
			CLog.LogWarning("Load GraphicsQuality failed: " + e.Message);
		}
	}
	
	public static void SaveFpsState()
	{
		PlayerPrefs.SetString(FPS_STATE_KEY, m_fpsState.ToString());
	}
}
