// Stand-in for uSequencer's WellFired.USEventBase: the base of a cutscene event; the stand-in
// has no sequencer that fires events.
using UnityEngine;

namespace WellFired
{
    public abstract class USEventBase : MonoBehaviour
    {
        public abstract void FireEvent();

        public abstract void ProcessEvent(float deltaTime);
    }
}
