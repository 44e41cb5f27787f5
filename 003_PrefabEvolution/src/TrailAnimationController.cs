/*
 * Drives the weapon trails attached to one character. FXOuter adds it to both fighters, and each
 * TrailEffect registers its WeaponTrail while it lives. After the animation has moved the bones, a
 * trail that is not paused records a new section; every trail then rebuilds its mesh, so a paused
 * trail keeps fading until its sections have aged out.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrailAnimationController : MonoBehaviour
{
	private List<WeaponTrail> m_trails = new List<WeaponTrail>();

	public void AddTrail(WeaponTrail trail)
	{
		if (!m_trails.Contains(trail)) {
			m_trails.Add(trail);
		}
	}

	public void RemoveTrail(WeaponTrail trail)
	{
		m_trails.Remove(trail);
	}

	void LateUpdate()
	{
		float now = Time.time;
		for (int i = m_trails.Count - 1; i >= 0; i--) {
			WeaponTrail trail = m_trails[i];
			// A trail destroyed with its effect object was never removed.
			if (trail == null) {
				m_trails.RemoveAt(i);
				continue;
			}
			if (!trail.IsPaused) {
				trail.Itterate(now);
			}
			trail.UpdateTrail(now, Time.deltaTime);
		}
	}
}
