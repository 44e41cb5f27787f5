/*
 * ScriptableObject asset holding six UI fonts: normal, large and intro variants.
 */
using UnityEngine;

public class FontConfiguration : ScriptableObject
{
	public UIFont normal;
	public UIFont boldNormal;
	public UIFont large;
	public UIFont boldLarge;
	public UIFont intro;
	public UIFont introBoldItalic;
}
