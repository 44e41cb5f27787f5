/*
 * A one-shot delay record. It stores Time.time at construction, reports a timeout once scaled game
 * time passes the start plus the delay, and invokes whichever of its two callback kinds it was
 * built with.
 */
using System.Collections;
using UnityEngine;

public class Timer
{
	public delegate void Callback();
	public delegate void CallbackWithArgs(Hashtable args);
	
	public enum Type
	{
		Callback,
		CallbackWithArgs,
	}
	
	Callback m_callback;
	CallbackWithArgs m_callbackWithArgs;
	
	Hashtable m_args;
	
	float m_time;
	float m_delay;
	
	Type m_type;
	
	public Timer(float delay, Callback callback)
	{
		m_type = Type.Callback;
		m_time = Time.time;
		m_delay = delay;
		
		m_callback = callback;
	}
	
	public Timer(float delay, CallbackWithArgs callback, Hashtable args)
	{
		m_type = Type.CallbackWithArgs;
		m_time = Time.time;
		m_delay = delay;
		
		m_callbackWithArgs = callback;
		m_args = args;
	}
	
	public bool IsTimeOut()
	{
		if ( Time.time >= m_time + m_delay)
		{
			return true;
		}
		
		return false;
	}		
	
	
	public void DoCallBack()
	{
		if (m_type == Type.Callback)
		{
			if ( m_callback != null )
			{
				m_callback();
			}
		}
		else if (m_type == Type.CallbackWithArgs)
		{
			if ( m_callbackWithArgs != null )
			{
				m_callbackWithArgs(m_args);
			}
		}
	}
	
	/// <summary>
	/// Builds a Hashtable from key, value pairs: ("a",1,"b",2) gives {a:1,b:2}. An odd count logs
	/// an error and returns null, and a repeated key makes Hashtable.Add throw.
	/// </summary>
	public static Hashtable Hash(params object[] args) 
	{
		if (args.Length % 2 != 0){
			CLog.LogError("Timer.Hash() Error: Hash requires an even number of arguments!");			
			return null;
		}else{
						
			Hashtable hashTable = new Hashtable(args.Length / 2);
			
			// GetUpperBound(0) is Length - 1, so for four args i takes the values 0 and 2.
			for(int i = 0; i <args.GetUpperBound(0); i += 2){ 
				hashTable.Add(args[i],args[i+1]);
			}
			
			return hashTable;
		}
	}
}
