// Stand-in for uSequencer's WellFired.USequencerFriendlyNameAttribute: the display name of an
// event type.
using System;

namespace WellFired
{
    [AttributeUsage(AttributeTargets.Class)]
    public class USequencerFriendlyNameAttribute : Attribute
    {
        public USequencerFriendlyNameAttribute(string friendlyName)
        {
        }
    }
}
