/*
 * Asset base for script builders; Create returns null unless a subclass overrides it.
 */
using UnityEngine;

public class ScriptFile : ScriptableObject
{
	public ScriptFileName fileName;
	public ScriptMark verifyMark = ScriptMark.NONE;

	public ScriptFile(){}

	public virtual Script Create(){
		return null;
	}
}
