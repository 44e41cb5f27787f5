/*
 * Loads the player's social-network friend list in coroutines, retries failed HTTP requests, and
 * downloads and caches friends' profile pictures as PNG files. StartGetFriendList hands the
 * request to the social-network instance; the StartRequestFriendListCommon overloads start one of
 * two RequestFriendList coroutines. The paged overload sends each page's friend numbers to the
 * game server, moves the friend-list slider and fires onFriendLoaded at the end. The other
 * overload only collects ids into the instance's FriendIds. Both overloads share m_retrying and
 * the retry loop, and a network error opens a prompt whose answer either reloads the list or
 * finishes loading.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using com.belnera.smash.proto;

public class SocialNetworkClient : MonoBehaviour {
    /// <summary>
    /// Caps the extra attempts after a failed page request; the retry loop can shorten this to one
    /// when too much time has passed.
    /// </summary>
    private const int NUM_TO_RETRY = 3;
    private const string RESOURCE_PATH = "/";
    public const string PLAYER_ID_SUFFIX = "_player";

    /// <summary>
    /// Set in Awake, so the component that wakes last is the one Instance returns.
    /// </summary>
    private static SocialNetworkClient s_instance;

    /// <summary>
    /// True only while a retry loop is running; both coroutines set and clear it.
    /// </summary>
    private bool m_retrying;

    public static event Action onFriendLoaded;
    public static event Action onFriendLoadError;

    public event Action onStartLoadFriend;

    public bool friendLoading;
    /// <summary>
    /// Unix timestamp written when loading finishes, either normally or after the error prompt is
    /// cancelled.
    /// </summary>
    public int lastRefreshTime;

    public FriendListInfo[] friendlistInfoCache = null;

    public static SocialNetworkClient Instance
    {
        get
        {
            return s_instance;
        }
    }

    void Awake()
    {
        s_instance = this;
    }

	/// <summary>
	/// Runs until startIndex reaches the page total that JudgeFriends returns, waiting interval
	/// seconds between pages. A null path or a null serverRequest ends the coroutine early without
	/// resetting friendLoading or firing onFriendLoaded.
	/// </summary>
	IEnumerator RequestFriendList(float interval, int number, SocialNetworkType snType)
    {
        int startIndex = 0;
        int totalNum = -1;

        friendLoading = true;

        SocialNetworkFactory.SocialInstance(snType).ClearFriendList();

        SendOnStartLoadFriend();

        do
        {
            string path = null;

            path = SocialNetworkFactory.SocialInstance(snType).GetFriendListUrl(startIndex, number);

            if (path == null)
            {
                yield break;
            }

            WWW www = new WWW(path);
       
            yield return www;
            
            // Retry timing starts after the first download, so the first failure measures close to
            // zero seconds and takes the short-wait branch.
            DateTime startTime = DateTime.Now;
            int retry = NUM_TO_RETRY;
            int totalSecondsElapsed = 0;
            List<string> serverRequest = null;

            while (www.error != null && retry > 0)
            {
                if (!m_retrying)
                {
                    m_retrying = true;
                }

                // Each pass measures the previous 2-second wait plus the repeated download. For
                // example, a 2 s wait and a 0.5 s download give 2, so the loop waits again, while
                // a 1.5 s download gives 3 and opens the prompt instead.
                TimeSpan elapsed = DateTime.Now - startTime;
                int secondElasped = elapsed.Seconds;
                totalSecondsElapsed += secondElasped;

                // Once more than 20 seconds have piled up, retry becomes 1 and the decrement below
                // makes this the last attempt.
                if (totalSecondsElapsed > 20)
                {
                    retry = 1;
                }

                startTime = DateTime.Now;
                if (secondElasped < 3)
                {
                    CLog.LogError("[FriendList]Connection failed: " + www.error + ". Retry in 2 seconds...");
                    yield return new WaitForSeconds(2f);
                }
                else
                {
                    CLog.LogError("[FriendList]Connection failed: " + www.error + ". ");
                    this.DoNetworkError();
                    // Yields for one frame and then retries anyway; the prompt's answer is handled
                    // separately in OnNetworkClientErrorRetryPrompt.
                    yield return false;
                }
                retry--;

                www = new WWW(path);
                yield return www;
            }

            if (www.error != null)
            {
                CLog.LogError("[FriendList] [FINAL] Connection failed: " + www.error);
                DoNetworkError();
                yield break;
            }


            if (m_retrying)
            {
                m_retrying = false;
            }

            string response = www.text;
            CLog.Log("[FriendList] the response friendlist is " + response);

            // JudgeFriends gets the previous total and returns the new one; serverRequest receives
            // the friend numbers to check with the game server.
            totalNum = SocialNetworkFactory.SocialInstance(snType).JudgeFriends(response, out serverRequest, number, totalNum);

            if (serverRequest == null)
            {
                yield break;
            }

            // Keeps the total at least 1, so the loop runs once and the slider never divides by
            // zero.
            if (totalNum <= 0)
            {
                totalNum = 1;
            }

            if (serverRequest.Count > 0)
            {

                GpFriendJudgeReq request = new GpFriendJudgeReq();

                foreach(var snNum in serverRequest)
                {
                    request.sn_number.Add(snNum);
                }

                request.socialType = snType;

                MessageBody body = new MessageBody();
                body.gp_friend_judge_req = request;

                // Sends the whole batch of social numbers in one GP_FRIEND_JUDGE_REQ message,
                // tagged with the social type.
                NetworkClient.RequestServer(com.belnera.smash.proto.MessageId.GP_FRIEND_JUDGE_REQ, body, BusyIndicator.Mode.None, 1, 15, false);
            }

            www.Dispose();
            startIndex++;

            if (FriendList.s_isInited && FriendList.Instance != null)
            {
                // Progress moves only when the friend-list UI exists, no cached info is held and
                // the refresh view is hidden. For example, after page 2 of 4 the slider is 0.5.
                if(friendlistInfoCache == null && !SocialNetworkRefresh.isShow)
                {
                    FriendList.Instance.SetFriendListSliderValue(((float)startIndex) / ((float)totalNum));
                }
            }


            yield return new WaitForSeconds(interval);

        } while (startIndex < totalNum);

        friendLoading = false;
        lastRefreshTime = TimeUtil.GetUnixTimestamp();
        SendOnFriendLoaded();

        // Also records a finish time in PlayerPrefs, under a key separate from lastRefreshTime.
        PlayerPrefs.SetInt("FriendListUpdateTime", TimeUtil.GetUnixTimestamp());
    }

    /// <summary>
    /// Requests pages of up to 1000 ids by startIndex and collects every id. It assigns FriendIds
    /// only after all pages are done, so an early exit leaves the old list in place. It has no
    /// interval wait and no events, and a final failure here only logs without opening the prompt.
    /// </summary>
    IEnumerator RequestFriendList(SocialNetworkType snType)
    {
        int startIndex = 0;
        int number = 1000;
        int totalNum = -1;
        List<string> friendIds = new List<string>();

        do
        {
            string path = null;

            path = SocialNetworkFactory.SocialInstance(snType).GetFriendListUrl(startIndex, number);

            if (path == null)
            {
                yield break;
            }

            WWW www = new WWW(path);

            yield return www;

            DateTime startTime = DateTime.Now;
            int retry = NUM_TO_RETRY;
            int totalSecondsElapsed = 0;
            List<string> serverRequest = null;

            while (www.error != null && retry > 0)
            {
                if (!m_retrying)
                {
                    m_retrying = true;
                }

                TimeSpan elapsed = DateTime.Now - startTime;
                int secondElasped = elapsed.Seconds;
                totalSecondsElapsed += secondElasped;

                if (totalSecondsElapsed > 20)
                {
                    retry = 1;
                }

                startTime = DateTime.Now;
                if (secondElasped < 3)
                {
                    CLog.LogError("[FriendList]Connection failed: " + www.error + ". Retry in 2 seconds...");
                    yield return new WaitForSeconds(2f);
                }
                else
                {
                    CLog.LogError("[FriendList]Connection failed: " + www.error + ". ");
                    this.DoNetworkError();
                    yield return false;
                }
                retry--;

                www = new WWW(path);
                yield return www;
            }

            if (www.error != null)
            {
                CLog.LogError("[FriendList] [FINAL] Connection failed: " + www.error);
                yield break;
            }

            if (m_retrying)
            {
                m_retrying = false;
            }

            string response = www.text;
            CLog.Log("[FriendList] the response friendlist is " + response);

            totalNum = SocialNetworkFactory.SocialInstance(snType).JudgeFriends(response, out serverRequest, number, totalNum);

            if (serverRequest == null)
            {
                yield break;
            }

            if (totalNum <= 0)
            {
                totalNum = 1;
            }

            if (serverRequest.Count > 0)
            {
                foreach (var snNum in serverRequest)
                {
                    friendIds.Add(snNum);
                }
            }

            www.Dispose();
            startIndex++;

        } while (startIndex < totalNum);

        SocialNetworkFactory.SocialInstance(snType).FriendIds = friendIds;
    }

    public void SendOnStartLoadFriend()
    {
        if (onStartLoadFriend != null)
        {
            onStartLoadFriend();
        }
    }

    public void SendOnFriendLoaded()
    {
        if (onFriendLoaded != null)
        {
            onFriendLoaded();
        }
    }

    /// <summary>
    /// Does nothing but clear the cached list when the session has expired. Otherwise the
    /// social-network instance decides how the list is requested.
    /// </summary>
    public void StartGetFriendList(float interval, int number, SocialNetworkType type)
    {
        CLog.Log("[StartGetFriendList] " + interval + "," + number + "," + type);

        if (SocialNetworkObject.s_socialNetworkExpired)
        {
            SocialNetworkFactory.SocialInstance(type).ClearFriendList();

            CLog.LogWarning("SocialNetwork expired!");

            return;
        }

        SocialNetworkFactory.GetSocialInstance(type).RequestFriendList(interval, number, type);
    }

    public void StartRequestFriendListCommon(float interval, int number, SocialNetworkType type)
    {
        StartCoroutine(RequestFriendList(interval, number, type));
    }

    /// <summary>
    /// Saves the file as &lt;data path&gt;/&lt;userId&gt;_player.png. GetLocalTexture must
    /// therefore be passed userId plus PLAYER_ID_SUFFIX to read it back.
    /// </summary>
    public void DownloadPicture(string picUrl, string userId)
    {
        StartCoroutine( GETTexture(picUrl,  GetApplicationDataPath() + "/" + userId + PLAYER_ID_SUFFIX + ".png") );
    }

    IEnumerator GETTexture(string picURL, string savePath)
    {
        WWW wwwTexture = new WWW(picURL);
        Texture2D mPicture = null;
        yield return wwwTexture;

        // On a download error nothing is written, and any earlier file at savePath stays.
        if(wwwTexture.error != null)
        {
            CLog.Log("error :" + wwwTexture.error);
        }
        else
        {
            mPicture = wwwTexture.texture;
        }

        if (mPicture != null)
        {
            byte[] byt = mPicture.EncodeToPNG();
            File.WriteAllBytes(savePath, byt);           
        }
    }

    /// <summary>
    /// The 100x100 size is only a starting size, because LoadImage resizes the texture to the PNG
    /// it reads. A missing file or directory throws an IOException subclass and yields null.
    /// </summary>
    public Texture2D GetLocalTexture(string openId)
    {
        var tex = new Texture2D(100, 100);

        try
        {
            string file_path = GetApplicationDataPath() + "/" + openId + ".png";
            var rawData = File.ReadAllBytes(file_path);
            tex.LoadImage(rawData);
        }
        catch (IOException)
        {
            return null;
        }

        return tex;
    }

    /// <summary>
    /// Android writes to the persistent data folder; every other platform uses
    /// Application.dataPath.
    /// </summary>
    public static string GetApplicationDataPath()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return Application.persistentDataPath;
        }
        return Application.dataPath;
    }

    /// <summary>
    /// Fetches a JSON user profile and reads the picture URL stored under pathKey. The substring
    /// check happens before parsing so that a response lacking the key can be logged. The picture
    /// is then downloaded under uId.
    /// </summary>
    IEnumerator RequestIconPath(string userId, string uId, string path, string pathKey)
    {
        if(Debug.isDebugBuild)
        CLog.Log("RequestSinaUser path==" + path);

        WWW www = new WWW(path);

        yield return www;

        if (www.error == null)
        {
            string response = www.text;

            if (!response.Contains(pathKey))
            {
                CLog.LogError("request sina user head picture error! ");

                yield break;
            }

            JsonData jsonData = JsonMapper.ToObject(response);

            string picUrl = (string)jsonData[pathKey];

            if (picUrl != null)
            {
                DownloadPicture(picUrl, uId);
            }
        }
        else
        {
            CLog.LogError("request sina user error: " + www.error);
        }
    }

    public void RequestIconPathAndDownload(string userId, string uId, string path, string pathKey)
    {
        StartCoroutine( RequestIconPath(userId, uId, path, pathKey) );
    }

    /// <summary>
    /// Callback for the network-error prompt. Confirming reloads the friend lists through LoginMgr.
    /// Declining finishes loading as if it succeeded: the slider fills, the loading flag clears and
    /// onFriendLoaded fires.
    /// </summary>
    void OnNetworkClientErrorRetryPrompt(bool confirm, object passby)
    {
        if (!confirm)
        {
            if (FriendList.s_isInited && FriendList.Instance != null)
            {
                if (friendlistInfoCache == null && !SocialNetworkRefresh.isShow)
                {
                    FriendList.Instance.SetFriendListSliderValue(1);
                }
            }

            friendLoading = false;
            lastRefreshTime = TimeUtil.GetUnixTimestamp();
            SendOnFriendLoaded();
        }
        else
        {
            LoginMgr.Instance.GetFriendLists(true);
        }
    }

    public void DoNetworkError()
    {
        // The prompt is asynchronous, so the coroutine that calls this continues while the prompt
        // waits for an answer.
        MessageBox.NetworkPrompt(Localization.Localize("prompt_NetworkErrorRetry_Msg"), OnNetworkClientErrorRetryPrompt, null);
    }

    public void StartRequestFriendListCommon(SocialNetworkType type)
    {
        StartCoroutine(RequestFriendList(type));
    }
}
