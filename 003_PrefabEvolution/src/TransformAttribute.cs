/*
 * Serializable snapshot of a Transform's name and its local position, rotation and scale. Record
 * fills it, Restore writes it back, and SetBy copies it from another snapshot.
 */
using System;

[Serializable]
public class TransformAttribute
{
	public string name;
	public UnityEngine.Vector3 localPosition;
	public UnityEngine.Quaternion localRotation;
	public UnityEngine.Vector3 localScale;
	
	public void Record(UnityEngine.Transform transform)
	{
		name = transform.name;
		localPosition = transform.localPosition;
		localRotation = transform.localRotation;
		localScale = transform.localScale;
	}
	
	public void Restore (UnityEngine.Transform transform)
	{
		// The values are local, so restoring onto a Transform with a different parent gives a
		// different world pose.
		transform.name = name;
		transform.localPosition = localPosition;
		transform.localRotation = localRotation;
		transform.localScale = localScale;
	}
	
	public void SetBy (TransformAttribute attribute)
	{
		name 		 = attribute.name;
		localPosition= attribute.localPosition;
		localRotation= attribute.localRotation;
		localScale 	 = attribute.localScale;
	}
}
