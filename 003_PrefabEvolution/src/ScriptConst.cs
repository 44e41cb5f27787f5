/*
 * Static string constants shared as names, such as argument keys, by script commands.
 */
using UnityEngine;

public class ScriptConst
{
	public ScriptConst(){}

	public static string ARG_ATTACK_MOVE = "attackMove";
	public static string ARG_DODGE_DIR = "dodgeDir";
	public static string ARG_DEFLECT_DIR = "deflectDir";

	public static string Clear_Event_Flags = "ClearEventFlags";
	
}
