/*
 * Social network contract covering setup, login, account binding and the handling of the server's
 * login and binding replies. Friend lists are fetched in pages: a URL is built from a start index
 * and a request count, and JudgeFriends parses each reply. Its return value decides the next step:
 * with number 20, a return of 20 asks for another page, 7 ends the list, and a negative value is
 * an error.
 */
using System.Collections.Generic;
using com.belnera.smash.proto;

/// <summary>
/// 服务器接口
/// </summary>
public interface ISocialNetwork
{
	void Init();
	void Login(bool noJump = false);
	void Binding(bool force = false, string sNum = null);
	void CallAndroidLogin();

	string GetFriendListUrl(int startIndex, int reqNum);
	
	/// <summary>
	///	Get the friends list result.
	/// </summary>
	/// <param name='response'>
	/// Response string.
	/// </param>
	/// <param name='serverRequest'>
	/// Server request users.(return)
	/// </param>
	/// <param name='number'>
	/// Friends number of one time.
	/// </param>
	/// <param name='totalNum'>
	/// total friends number
	/// </param>
	///	<returns>
	///  1. < 0 --> wrong;
	///  2. < number --> end;
	///  3. number --> need continue requset.
	/// </returns>
	int JudgeFriends(string response, out List<string> serverRequest, int number, int totalNum);
	
	void DownLoadIconPic(string opedId, string userId);
	
	void HandleLoginRsp(LoginRsp response);
	
	void HandleSocialBinding(LoginSocialBindingRsp response);
	
	string GetSnId();
	
	void Set(string snId, string userName, string accessToken);
	
	void RequestFriendList(float interval, int number, SocialNetworkType type);
}
