// Stand-in for Prime31 Play Game Services' Prime31.PlayGameServices: no account is signed in,
// so there is no local player.
namespace Prime31
{
    public static class PlayGameServices
    {
        public static GPGPlayerInfo getLocalPlayerInfo()
        {
            return null;
        }
    }
}
