/*
 * Turns the object about its local Z axis by roundSpeed degrees each frame, so how fast it spins
 * depends on the frame rate.
 */
using UnityEngine;

/// <summary>
/// Rotation on main screen background star.
/// </summary>
public class BGRound : MonoBehaviour
{
	public float roundSpeed = 0.014f;
	private Vector3 roundCenter = new Vector3 (0, 0, 1);

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Rotate (roundCenter, roundSpeed);
	}
}
