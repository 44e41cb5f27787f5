/*
 * Serializable effect data: a rotation request (axis, degrees, space) that PlayEffect builds for
 * hit effects, and a named skeleton anchor with position, transform and path.
 */
using System;
using UnityEngine;

[Serializable]
/// <summary>
/// Effect Param
/// 
/// 控制旋转(Euler)
/// </summary>
public class EffectRotateParam
{
	public Vector3 axis;
	public float degrees;
	public Space relativeTo;

	public void Set(Vector3 axis, float degrees, Space relativeTo = Space.Self)
	{
		this.axis = axis;
		this.degrees = degrees;
		this.relativeTo = relativeTo;
	}
}

[Serializable]
public class SkeletonAnchorPoint
{
    public string name;
    public SkeletonAnchorPosition position;
    public Transform transform;
    public string path;
}
