// Stand-in for uSequencer's WellFired.USequencerEventHideDurationAttribute: marks an event type
// whose duration the editor hides.
using System;

namespace WellFired
{
    [AttributeUsage(AttributeTargets.Class)]
    public class USequencerEventHideDurationAttribute : Attribute
    {
    }
}
