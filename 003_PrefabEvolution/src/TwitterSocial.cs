/*
 * Twitter, signed in to through its SDK.
 */
using com.belnera.smash.proto;

public class TwitterSocial : NetworkSocial
{
    public TwitterSocial()
    {
        socialType = SocialNetworkType.TWITTER;
    }
}
