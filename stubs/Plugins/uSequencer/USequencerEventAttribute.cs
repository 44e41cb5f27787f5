// Stand-in for uSequencer's WellFired.USequencerEventAttribute: the menu path of an event type.
using System;

namespace WellFired
{
    [AttributeUsage(AttributeTargets.Class)]
    public class USequencerEventAttribute : Attribute
    {
        public USequencerEventAttribute(string eventPath)
        {
        }
    }
}
