/*
 * Serializable description of one effect: which prefab to spawn, where it anchors, how it rotates
 * and scales, and whether it plays a number of times, for a duration or in a loop. Set copies each
 * field from another instance; the prefab reference is shared, not cloned.
 */
using UnityEngine;

[System.Serializable]
public class EffectData
{
    public string						name;
	public string						description; // you can write here what effect is
    public GameObject					prefab;
    /// <summary>
    /// Count play uses this as the number of plays before the effect stops.
    /// </summary>
    public int							count = 1;
    public SkeletonAnchorPosition		position;
    public EffectRotation				rotation = EffectRotation.Character;
    public EffectType					type;
    public EffectPlayType				playType;
    public float						duration;
    public Vector3						offset;
    public bool							isFollow;
    public Vector3						scale = new Vector3( 1f, 1f, 1f );
	public EffectCategory				category;
	public bool							enableGameRotate;

	public EffectData()
	{
	}

	public EffectData( EffectData data )
	{
		Set( data );
	}
	
	public void Set( EffectData data )
	{
		name = data.name;
		description = data.description;
		prefab = data.prefab;
		position = data.position;
		type = data.type;
		playType = data.playType;
		duration = data.duration;
		count = data.count;
		offset = new Vector3( data.offset.x, data.offset.y, data.offset.z );
		isFollow = data.isFollow;
		rotation = data.rotation;
		scale = new Vector3( data.scale.x, data.scale.y, data.scale.z );
		category = data.category;
		enableGameRotate = data.enableGameRotate;
	}
}
