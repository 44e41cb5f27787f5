// Stand-in for Prime31 Play Game Services' Prime31.GPGManager events: no sign-in is ever
// attempted, so neither event is raised and handlers are not kept.
using System;

namespace Prime31
{
    public static class GPGManager
    {
        public static event Action<string> authenticationSucceededEvent
        {
            add { }
            remove { }
        }

        public static event Action<string> authenticationFailedEvent
        {
            add { }
            remove { }
        }
    }
}
