/*
 * Cutscene event that instantiates a prefab once when it fires. The prefab takes the given
 * transform's position and rotation, or else sits at the world origin with no rotation; per-frame
 * processing does nothing.
 */
using UnityEngine;
using System;

namespace WellFired
{
	[USequencerFriendlyName("Spawn Prefab")]
	[USequencerEventHideDuration]
	[USequencerEvent("Spawn/Spawn Prefab")]
	public class USSpawnPrefabEvent : USEventBase
	{
		public GameObject spawnPrefab;
	
		public Transform spawnTransform;
		
		public override void FireEvent()
		{
			// A missing prefab only logs a message and returns, so nothing spawns.
			if(!spawnPrefab)
			{
				Debug.Log("Attempting to spawn a prefab, but you haven't given a prefab to the event from USSpawnPrefabEvent::FireEvent");
				return;
			}
			
			if(spawnTransform)
				UnityEngine.Object.Instantiate(spawnPrefab, spawnTransform.position, spawnTransform.rotation);
			else
				UnityEngine.Object.Instantiate(spawnPrefab, Vector3.zero, Quaternion.identity);
		}
		
		public override void ProcessEvent(float deltaTime)
		{
			
		}
	}
}
