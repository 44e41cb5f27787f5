/*
 * Hands out the game's object for each social network: one BaseSocial per network, made once
 * from every concrete BaseSocial class the game has and keyed by the network it sets in
 * socialType. A network without such a class (its SDK is not part of the game) has no instance and
 * gets null.
 */
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class SocialNetworkFactory
{
    private static Dictionary<SocialNetworkType, BaseSocial> s_socials;
    private static Dictionary<SocialNetworkType, SocialNetworkObject> s_socialObjects = new Dictionary<SocialNetworkType, SocialNetworkObject>();

    public static BaseSocial SocialInstance(SocialNetworkType type)
    {
        if (s_socials == null)
        {
            s_socials = new Dictionary<SocialNetworkType, BaseSocial>();
            foreach (Type t in typeof(BaseSocial).Assembly.GetTypes())
            {
                if (t.IsSubclassOf(typeof(BaseSocial)) && !t.IsAbstract)
                {
                    BaseSocial social = (BaseSocial)Activator.CreateInstance(t);
                    s_socials[social.socialType] = social;
                }
            }
        }

        BaseSocial result;
        s_socials.TryGetValue(type, out result);
        return result;
    }

    /// <summary>
    /// The friend-list requester of a network that has an instance, otherwise null.
    /// </summary>
    public static SocialNetworkObject GetSocialInstance(SocialNetworkType type)
    {
        if (SocialInstance(type) == null)
        {
            return null;
        }

        SocialNetworkObject socialObject;
        if (!s_socialObjects.TryGetValue(type, out socialObject))
        {
            socialObject = new SocialNetworkObject();
            s_socialObjects[type] = socialObject;
        }
        return socialObject;
    }

    /// <summary>
    /// The network's part of the localization keys ("Settings_ConnectTo" + key, "Settings_" + key +
    /// "Connected").
    /// </summary>
    public static string GetLocalKey(SocialNetworkType type)
    {
        switch (type)
        {
            case SocialNetworkType.QQ:
                return "QQ";
            case SocialNetworkType.WEIBO:
                return "Weibo";
            case SocialNetworkType.FACEBOOK:
                return "Facebook";
            case SocialNetworkType.TWITTER:
                return "Twitter";
        }
        return type.ToString();
    }

    public static string GetSocialIconName(SocialNetworkType type)
    {
        return "social_icon_" + GetLocalKey(type).ToLower();
    }
}
