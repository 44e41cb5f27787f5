/*
 * Steps through a list of commands, one command step per Run call, starting at m_initCmdId. Init
 * must come first: it builds the id lookup table that FindCmd reads, and it skips that when the
 * list is empty. A command is initialized on its first visit and run while in RUN. Once it is over
 * or non-blocking, the script moves to its nextCmdId, or to the following id when that is 0.
 * Reaching an id with no command ends the script and disposes every command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Script
{
	public ScriptFileName fileName;
	public int m_curCmdId;
	List<Cmd> m_cmds = new List<Cmd>();
	bool m_isOver;
	public int m_initCmdId;
	Hashtable m_cmdTable;
	Dictionary<string, object> m_datas = new Dictionary<string, object>();

	public Script(){}

	public void AddCmd(Cmd cmd){
		m_cmds.Add(cmd);
		cmd.script = this;
	}

	public void Init(){
		if(m_cmds.Count == 0){
			return;
		}
		
		m_cmdTable = new Hashtable();
		for(int i = 0; i < m_cmds.Count; i++){
			m_cmdTable.Add(m_cmds[i].id, m_cmds[i]);
		}
		
		StartCmd (m_initCmdId);
	}

	void StartCmd(int cmdId){
		m_curCmdId = cmdId;
		m_isOver = false;
	}

	public int CmdCount{
		get{
			return m_cmds.Count;
		}
	}

	public bool IsOver(){
		return m_isOver;
	}

	void SetOver(){
		m_isOver = true;
		foreach(var cmd in m_cmds){
			if(cmd != null){
				cmd.Dispose();
			}
		}
	}

	public Cmd FindCmd(int cmdId){
		Cmd cmd = (Cmd)m_cmdTable[cmdId];

		return cmd;
	}

	public Cmd GetCurrentCmd(){
		Cmd cmd = FindCmd (m_curCmdId);
		return cmd;
	}

	public void SetCurrentCmd(int cmdId){
		m_curCmdId = cmdId;

		var cmd = FindCmd (m_curCmdId);
		if (cmd != null) {
			cmd.state = Cmd.State.UNINIT;
		}
	}

	public void Run(){
		if(m_isOver){
			return;
		}

		var cmd = GetCurrentCmd();
		if(cmd == null){
			SetOver();
			return;
		}
		
		if(cmd.state == Cmd.State.UNINIT)
		{
			cmd.Init();
			cmd.state = Cmd.State.RUN;
		}
		
		if(cmd.state == Cmd.State.RUN){
			cmd.Run();
		}
		
		if(cmd.state == Cmd.State.OVER || !cmd.blocking)
		{
			if (cmd.state == Cmd.State.OVER) {
				// Resetting lets a later jump back to this command run its Init again.
				cmd.state = Cmd.State.UNINIT;
			}

			if(cmd.nextCmdId == 0){
				m_curCmdId += 1;
			}else{
				m_curCmdId = cmd.nextCmdId;
			}

			var nextCmd = FindCmd (m_curCmdId);
			if(nextCmd == null){
				SetOver();
			}
		}
	}

	public void SetData(string arg, object data){
		m_datas [arg] = data;
	}

	public object GetData(string arg){
		object data = null;
		m_datas.TryGetValue (arg, out data);

		return data;
	}

}
