/// <summary>
/// 服务器接口
/// </summary>
public interface ILeaderboardService
{
	/// <summary>
	/// Leaderboard service hooks that take no arguments and return nothing: register, unregister
	/// and process.
	/// </summary>
	void RegistService();
	void UnRegistService();
	void Process();
}
