/*
 * Cutscene event that pauses another uSequence the moment it fires; its duration is hidden and
 * per-frame processing does nothing.
 */
using WellFired;
using UnityEngine;

namespace WellFired
{
	[USequencerEvent("Sequence/Pause uSequence")]
	[USequencerFriendlyName("Pause uSequence")]
	[USequencerEventHideDuration]
	public class USPauseSequenceEvent : USEventBase
	{
		public USSequencer sequence;
		
		public override void FireEvent()
		{	
			// A null or destroyed sequence only logs a warning, and the pause is skipped.
			if(!sequence)
				Debug.LogWarning("No sequence for USPauseSequenceEvent : " + base.name, this);
			
			if(sequence)
				sequence.Pause();
		}
		
		public override void ProcessEvent(float deltaTime)
		{
			
		}
	}
}
