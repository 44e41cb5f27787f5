/*
 * Keeps one social network's login state: the network user id and access token sit in fields and
 * are persisted in PlayerPrefs under keys built from the network type, and Connected is derived
 * from the token. Set stores both values, binds the id, raises the static connected callback, then
 * asks the subclass to fetch friend ids. Assigning FriendIds sends those ids to the server for a
 * friend check. Friend lists are stored through OpponentMgr under the network type's name followed
 * by "_FriendList", and SetExpired drops the token and clears that list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;

public abstract class BaseSocial
{

	public const string FRIENDLIST_SUFFIX = "_FriendList";

	public SocialNetworkType socialType;
	
	protected string snId;
	
	protected string accessToken;

	public List<string> friendIds;
	
	public static Action<SocialNetworkType> onSocialConnected;
	
	public  abstract void SocialLogin();
	
	public abstract void StartGetFriendIds();
	
	public abstract int JudgeFriends(string response,out List<string> serverRequest, int number,int totalNum);

	public abstract string GetFriendListUrl(int pageNum, int reqNum);

	public abstract void DownLoadIconPic(string opedId, string userId);
	                                  	
	public void Binding()
	{
		SocialNetworkUtil.Binding(snId, socialType);
	}

	public string GetSnKey()
	{
		return "SN_" + socialType.ToString();
	}

	public string KEY_SN_ID
	{
		get
		{
			return GetSnKey();
		}
	}

	public string KEY_ACCESS_TOKEN
	{
		get
		{
			return GetAccessTokenKey();
		}
	}

	public string GetAccessTokenKey()
	{
		return "ACCESS_TOKEN_" + socialType.ToString();
	}
	
	public string SnId
	{
		get
		{
			// Reads PlayerPrefs only while the field is null, so a stored value is loaded once and
			// then served from the field.
			if (snId == null && PlayerPrefs.HasKey(GetSnKey()) == true)
			{
				snId = PlayerPrefs.GetString(GetSnKey());
			}
			return snId;
		}
		set
		{
			snId = value;
			PlayerPrefs.SetString(GetSnKey(), snId);
		}

	}

	public string AccessToken
	{
		get
		{
			// SetExpired deletes this key as well as nulling the field, so afterwards this stays
			// null and Connected reports false.
			if (accessToken == null && PlayerPrefs.HasKey(GetAccessTokenKey()) == true)
			{
				accessToken = PlayerPrefs.GetString(GetAccessTokenKey());
			}
			return accessToken;
		}
		set
		{
			accessToken = value;
			PlayerPrefs.SetString(GetAccessTokenKey(), accessToken);
		}
	}

	public bool Connected
	{
		get
		{
			if (AccessToken == null)
			{
				return false;
			}
			return true;
		}
	}

    public List<string> GetFriendIds()
    {
        // The fetch is left to the subclass, so the list may still be null when this returns.
        if (friendIds == null)
        {
            StartGetFriendIds();
        }
        
        return friendIds;
    }

	public void SetExpired()
	{
		accessToken = null;
		PlayerPrefs.DeleteKey(GetAccessTokenKey());
		ClearFriendList();
	}
	
	public void Set(string _snId, string _accessToken)
	{
		// The id and token are stored before Binding and the callback run, so listeners reading
		// SnId or Connected see the new values.
		SnId = _snId;
		AccessToken = _accessToken;
		
		Binding();
		
		if( onSocialConnected != null )
		{
			onSocialConnected(socialType);
		}
		
		StartGetFriendIds();
	}	
	
	public List<string> FriendIds
	{
		get
		{
			return friendIds;
		}
		set
		{
			friendIds = value;
			RequestFriendsFromServer();
		}
	}
	
	public void RequestFriendsFromServer()
	{
		// With no ids, no request is sent.
		if( friendIds == null || friendIds.Count <= 0 )
		{
			return;	
		}
		GpFriendJudgeReq judges = new GpFriendJudgeReq();
		foreach( string id in friendIds )
		{
			judges.sn_number.Add( id );
		}
		judges.socialType = socialType;
		
		MessageBody req = new MessageBody();
		req.gp_friend_judge_req = judges;
		
		NetworkClient.RequestServer(MessageId.GP_FRIEND_JUDGE_REQ, req, BusyIndicator.Mode.None, 1, 15f, false);
	}
	
	public void AddFriendList(List<FriendItem> friendItems)
	{
		string key = socialType.ToString() + FRIENDLIST_SUFFIX;
		OpponentMgr.Instance.AddFriendList(friendItems, key);
	}
	
	public FriendListInfo[] GetFriendList()
	{
		return OpponentMgr.Instance.LoadFriendList(socialType.ToString() + FRIENDLIST_SUFFIX);
	}
	
	public void UpdateFriend()
	{
	}
	
	public void ClearFriendList()
	{
		OpponentMgr.Instance.ClearFriendList(socialType.ToString() + FRIENDLIST_SUFFIX);
	}

	public void SaveFriends(FriendListInfo[] friends)
	{
		OpponentMgr.Instance.SaveFriends(friends, socialType.ToString() + FRIENDLIST_SUFFIX);
	}
}
