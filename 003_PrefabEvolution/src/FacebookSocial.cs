/*
 * Facebook, signed in to through its SDK.
 */
using com.belnera.smash.proto;

public class FacebookSocial : NetworkSocial
{
    public FacebookSocial()
    {
        socialType = SocialNetworkType.FACEBOOK;
    }
}
