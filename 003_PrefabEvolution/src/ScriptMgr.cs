/*
 * Starts script files by name and runs every active script once per frame from Update, removing a
 * script as soon as it reports over. A file starts only when ScriptFileMgr knows it, its verify
 * mark is NONE or not yet over, and the script it builds has commands. The script is then
 * initialized, added and announced through onStartScriptFile. Clear drops all scripts without
 * ending them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScriptMgr : MonoBehaviour
{
	static ScriptMgr m_instance;
	public List<Script> m_scripts = new List<Script>();

	public static Action<ScriptFileName> onStartScriptFile;

	public ScriptMgr(){}

	public static ScriptMgr Instance{
		get{
			return m_instance;
		}
	}

	void Awake(){
		m_instance = this;
	}

	public bool StartScriptFile(ScriptFileName fileName){

		var file = ScriptFileMgr.Instance.GetScriptFile (fileName);
		if(file == null){
			return false;
		}

		var mark = file.verifyMark;
		if(mark != ScriptMark.NONE){
			if(ScriptMarkMgr.IsOver(mark)){
				return false;
			}
		}

		var script = file.Create ();
		script.fileName = fileName;

		if (script.CmdCount == 0) {
			return false;
		}
		
		script.Init ();
		AddScript (script);

		if(onStartScriptFile != null){
			onStartScriptFile(fileName);
		}
		
		return true;
	}

	void Update(){
		Run ();

	}

	void Run(){
		// Walking backwards keeps a removal from skipping the next script.
		for (int i = m_scripts.Count - 1; i >= 0; i--) {
			var item = m_scripts[i];
			
			item.Run();

			if(item.IsOver()){
				m_scripts.Remove(item);
			}
		}
	}

	void AddScript(Script script){
		m_scripts.Add (script);
	}

	public bool IsAllOver(){
		if(ScriptCount == 0){
			return true;
		}
		return false;
	}
	
	public bool IsRunning(){
		if(ScriptCount > 0){
			return true;
		}
		return false;
	}

	public bool IsRunning(ScriptFileName fileName){
		foreach (var item in m_scripts) {
			if(item.fileName == fileName){
				return true;
			}
		}
		return false;
	}
	
	public int ScriptCount{
		get{
			return m_scripts.Count;
		}
	}

	public void Clear(){
		m_scripts.Clear ();
	}
}
