/*
 * Indexes the inspector-assigned script files by file name in Awake and serves lookups through a
 * static instance set there. Lookups made before Awake find no instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScriptFileMgr : MonoBehaviour
{
	static ScriptFileMgr m_instance;
	public ScriptFile[] scriptFiles;

	Dictionary<ScriptFileName, ScriptFile> m_files = new Dictionary<ScriptFileName, ScriptFile>();

	public ScriptFileMgr(){}
	
	void Awake(){
		m_instance = this;
		Prepare ();
	}
	
	public static ScriptFileMgr Instance{
		get{
			return m_instance;
		}
	}

	void Prepare(){
		m_files.Clear ();
		foreach (var item in scriptFiles) {
			ScriptFileName name = item.fileName;
			// A duplicate name keeps the first file and only logs a warning.
			if(m_files.ContainsKey(name)){
				CLog.LogWarning("Warning: ScriptFileName is same: " + name);
				continue;
			}

			m_files.Add(name, item);
		}
	}
	
	public ScriptFile GetScriptFile(ScriptFileName fileName){
		ScriptFile scriptFile = null;
		m_files.TryGetValue (fileName, out scriptFile);

		return scriptFile;
	}

}
