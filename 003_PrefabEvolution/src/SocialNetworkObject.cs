/*
 * Requests a social network's friend list page by page through SocialNetworkClient, which sends
 * each page's friends to the game server. s_socialNetworkExpired is shared by every network: while
 * it is set, friend lists are cleared instead of fetched and the friend list hides its refresh
 * button; a successful social binding clears it.
 */
using com.belnera.smash.proto;

public class SocialNetworkObject
{
    public static bool s_socialNetworkExpired = false;

    public void RequestFriendList(float interval, int number, SocialNetworkType type)
    {
        SocialNetworkClient.Instance.StartRequestFriendListCommon(interval, number, type);
    }
}
