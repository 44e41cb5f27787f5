/*
 * Cutscene event that stops another uSequence the moment it fires; its duration is hidden and
 * per-frame processing does nothing.
 */
using WellFired;
using UnityEngine;

namespace WellFired
{
	[USequencerFriendlyName("stop uSequence")]
	[USequencerEvent("Sequence/Stop uSequence")]
	[USequencerEventHideDuration]
	public class USStopSequenceEvent : USEventBase
	{
		public USSequencer sequence;
		
		public override void FireEvent()
		{	
			// A null or destroyed sequence only logs a warning, and the stop is skipped.
			if(!sequence)
				Debug.LogWarning("No sequence for USstopSequenceEvent : " + base.name, this);
			
			if(sequence)
				sequence.Stop();
		}
		
		public override void ProcessEvent(float deltaTime)
		{
			
		}
	}
}
