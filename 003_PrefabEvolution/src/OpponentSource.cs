/// <summary>
/// Where a fight opponent comes from, stored as explicit int values.
/// </summary>
public enum OpponentSource : int
{
	/// <summary>
	/// 来自系统自动生成
	/// </summary>
	OPPONENT = 0,
	
	/// <summary>
	/// 来自玩家的服务器
	/// </summary>
	FRIEND = 1,
	
	/// <summary>
	/// 来自系统设定的 Guardian
	/// </summary>
	GUARDIAN = 2
}
