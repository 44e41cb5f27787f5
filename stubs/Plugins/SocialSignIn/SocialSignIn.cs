// Stand-in for the social networks' sign-in SDKs (Facebook, Twitter) under the game's BaseSocial
// classes: no account is signed in on this machine (only a test may sign one in, Account, with its
// friends, Friends) and no network can be reached, so there is no friend list or picture to ask
// for; a test's friends come as a page in a file of the persistent data path.
using System;
using System.IO;

public static class SocialSignIn
{
    /// <summary>
    /// Stand-in only: the signed-in account of a network, by its name, as its id and access token;
    /// none here.
    /// </summary>
    public static Func<string, string[]> Account;

    /// <summary>
    /// Stand-in only: the friends (their ids on the network) of the signed-in account of a
    /// network, by its name; none here.
    /// </summary>
    public static Func<string, string[]> Friends;

    /// <summary>
    /// Signs in to the network: onLoggedIn with the account's id and access token, otherwise
    /// onFailed with why not.
    /// </summary>
    public static void Login(string network, Action<string, string> onLoggedIn, Action<string> onFailed)
    {
        string[] account = Account == null ? null : Account(network);
        if (account == null)
        {
            onFailed("no account signed in");
            return;
        }
        onLoggedIn(account[0], account[1]);
    }

    /// <summary>
    /// The address of a page of the signed-in account's friends (one id a line); null, as no
    /// network can be reached, but for a test's friends.
    /// </summary>
    public static string FriendListUrl(string network, string accessToken, int startIndex, int count)
    {
        string[] friends = Friends == null ? null : Friends(network);
        if (friends == null)
        {
            return null;
        }
        string page = Path.Combine(UnityEngine.Application.persistentDataPath, network + "-friends.txt");
        File.WriteAllLines(page, friends);
        return "file://" + page;
    }

    /// <summary>
    /// The address of a user's picture; null, as no network can be reached.
    /// </summary>
    public static string PictureUrl(string network, string userId)
    {
        return null;
    }
}
