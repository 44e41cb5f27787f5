// Stand-in for uSequencer's WellFired.USSequencer: a cutscene sequence; the stand-in plays none,
// so pausing and stopping have nothing to act on.
using UnityEngine;

namespace WellFired
{
    public class USSequencer : MonoBehaviour
    {
        public void Pause()
        {
        }

        public void Stop()
        {
        }
    }
}
