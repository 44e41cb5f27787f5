/*
 * Connects Google Play Games sign-in to the game's platform login and runs the achievement and
 * leaderboard services. Successful authentication reads the local player and reports it to
 * PlatformGoogle. The login manager's OnPlatformBinding result then restarts the services on
 * success or stops them on failure. Handlers subscribed in Start are removed in OnDestroy, which
 * also stops the services.
 */
using UnityEngine;
using Prime31;
using System;

public class GoogleServiceMgr : MonoBehaviour
{
    private GoogleLeaderBoard m_leaderboardService;
    private GoogleAchievement m_achievementService;

    private bool m_hasAuthenticated = false;

    // Use this for initialization
    void Start()
    {
        CLog.Log("GoogleServiceMgr.Start()");
        GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
        GPGManager.authenticationFailedEvent += authenticationFailedEvent;

        SmartLoginMgr.OnPlatformBinding += HandleonBindPlatform;
    }	

    void OnDestroy()
    {
        CLog.Log("GoogleServiceMgr.OnDestroy()");
        GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
        GPGManager.authenticationFailedEvent -= authenticationFailedEvent;

        SmartLoginMgr.OnPlatformBinding -= HandleonBindPlatform;

        StopAllServices();
    }

    void authenticationSucceededEvent(string param)
    {
        CLog.Log("authenticationSucceededEvent.param: " + param);

        BindPlatform();    
    }

    void authenticationFailedEvent(string error)
    {
        CLog.LogWarning("authenticationFailedEvent: " + error);
        // Only the exact error string "Canceled" is reported as a cancel; any other error counts
        // as a login failure.
        if (error == "Canceled")
        {
            PlatformGoogle.Instance.PlatformLoginCanceled();
        }
        else
        {
            PlatformGoogle.Instance.PlatformLoginFail();
        }
    }

    void HandleonBindPlatform(bool succeed)
    {
        CLog.Log("Bind Google Platform " + succeed);
        if (succeed)
        {
            CLog.Log("GoogleServiceMgr.StartAllServices");

            // Stopping first keeps a repeated successful bind from leaving the earlier service
            // instances listening.
            StopAllServices();
            StartAllServices();            
        }
        else
        {
            CLog.Log("GoogleServiceMgr.StopAllServices");
            StopAllServices();        
        }
    }

    void BindPlatform()
    {
        GPGPlayerInfo playerInfo = PlayGameServices.getLocalPlayerInfo();
        if (playerInfo == null)
        {
            Debug.LogWarning("BindPlatform error. playerInfo is null.");
            return;
        }
        string snId = playerInfo.playerId;
        string nickName = playerInfo.name;
        Debug.Log(String.Format("BindPlatform: snId = {0}, nickName = {1}", snId, nickName));
        PlatformGoogle.Instance.HandleLoginToPlatformSuccessful(snId, nickName);
    }

    void StartAllServices()
    {
        StartAchievementService();
        StartLeaderBoardService();
    }

    void StopAllServices()
    {
        StopAchievementService();
        StopLeaderBoardService();
    }

    void StartAchievementService()
    {
        // The achievement service is loaded before it starts listening and is prepared last.
        m_achievementService = new GoogleAchievement();
        m_achievementService.Load();
        m_achievementService.StartListenEvents();
        m_achievementService.Prepare();
    }

    void StopAchievementService()
    {
        // The null check lets this run when nothing was started, such as an OnDestroy before any
        // bind.
        if (m_achievementService != null)
        {
            m_achievementService.StopListenEvents();
            m_achievementService = null;
        }
    }

    void StartLeaderBoardService()
    {
        m_leaderboardService = new GoogleLeaderBoard();
        m_leaderboardService.Load();
        // The leaderboard service registers before listening; stopping undoes both steps in the
        // same order.
        m_leaderboardService.RegistService();
        m_leaderboardService.StartListenEvents();
        m_leaderboardService.Prepare();
    }

    void StopLeaderBoardService()
    {
        if (m_leaderboardService != null)
        {
            m_leaderboardService.UnRegistService();
            m_leaderboardService.StopListenEvents();
            m_leaderboardService = null;
        }
    }
}
