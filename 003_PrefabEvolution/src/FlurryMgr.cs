/*
 * Keeps one Flurry analytics session for the app's life. Awake reads the key from config and keeps
 * the object across scene loads, and pause, resume and quit end or restart the session.
 */
using UnityEngine;

public class FlurryMgr : MonoBehaviour {
	string apiKey;
	
	void StartSession()
	{
		FlurryAndroid.onStartSession (apiKey, false, false);
	}
	
	void EndSession()
	{
		FlurryAndroid.onEndSession ();	
	}
	
	void Awake ()
	{
		DontDestroyOnLoad(gameObject);
		apiKey = TxtCfgLoader.Get("flurry_id");
		StartSession();
		CLog.Log("Flurry API key: " + apiKey);
	}
	
	void OnApplicationPause (bool pause) 
	{
		if (pause) EndSession (); 
		else  StartSession ();
	}
	
	void OnApplicationQuit () 
	{	
		EndSession ();
	}
}
