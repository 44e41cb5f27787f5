/*
 * A social network the game signs in to through its SDK (SocialSignIn): the login hands the
 * account's id and access token to BaseSocial.Set, which binds it to the game account; friend ids
 * come from the network's friend-list pages, one id a line.
 */
using System;
using System.Collections.Generic;

public abstract class NetworkSocial : BaseSocial
{
    public override void SocialLogin()
    {
        SocialSignIn.Login(socialType.ToString(), Set, OnLoginFailed);
    }

    void OnLoginFailed(string error)
    {
        CLog.LogWarning(socialType + " login failed: " + error);
    }

    public override void StartGetFriendIds()
    {
        LoginMgr.Instance.GetFriendLists(true);
    }

    public override string GetFriendListUrl(int pageNum, int reqNum)
    {
        return SocialSignIn.FriendListUrl(socialType.ToString(), AccessToken, pageNum, reqNum);
    }

    /// <summary>
    /// The page's ids are the friends to ask the game server about. Answers the pages there are as
    /// far as known (SocialNetworkClient reads on while it has read fewer): a full page means one
    /// more.
    /// </summary>
    public override int JudgeFriends(string response, out List<string> serverRequest, int number, int totalNum)
    {
        serverRequest = new List<string>(response.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
        int pagesRead = totalNum < 0 ? 1 : totalNum;
        return serverRequest.Count < number ? pagesRead : pagesRead + 1;
    }

    public override void DownLoadIconPic(string opedId, string userId)
    {
        string url = SocialSignIn.PictureUrl(socialType.ToString(), opedId);
        if (url != null)
        {
            SocialNetworkClient.Instance.DownloadPicture(url, userId);
        }
    }
}
