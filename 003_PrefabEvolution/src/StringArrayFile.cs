/*
 * Asset type that stores a serialized array of strings.
 */
using UnityEngine;

public class StringArrayFile : ScriptableObject
{
	public string[] strs;
}
