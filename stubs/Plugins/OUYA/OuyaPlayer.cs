// Stand-in for the OUYA SDK's OuyaSDK.OuyaPlayer: which controller is asked; the game names the
// first one both player1 and player01.
namespace OuyaSDK
{
    public enum OuyaPlayer
    {
        player1,
        player01 = player1
    }
}
