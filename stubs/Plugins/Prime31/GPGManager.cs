// Stand-in for Prime31 Play Game Services' Prime31.GPGManager events: an authentication succeeds
// for the signed-in player (PlayGameServices), and there is none unless a test signs one in.
using System;

namespace Prime31
{
    public static class GPGManager
    {
        public static event Action<string> authenticationSucceededEvent;

        public static event Action<string> authenticationFailedEvent;

        internal static void Authenticate()
        {
            GPGPlayerInfo player = PlayGameServices.getLocalPlayerInfo();
            if (player != null && authenticationSucceededEvent != null)
            {
                authenticationSucceededEvent(player.playerId);
            }
            else if (player == null && authenticationFailedEvent != null)
            {
                authenticationFailedEvent("no account signed in");
            }
        }
    }
}
