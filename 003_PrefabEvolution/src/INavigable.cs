/// <summary>
/// Menu navigation contract: move between sections and elements, confirm or cancel, each reporting
/// whether the input was handled.
/// </summary>
public interface INavigable
{
	bool NextSection();
	bool PerviousSection();
	bool NextElement();
	bool PreviousElement();
	/// <summary>
	/// 选中操作，包括按钮按下、切换系统Tab等。返回 true 表示选中操作有效，否则为 false
	/// </summary>
	bool Confirm();
	bool Cancel();
	bool IsSwitchSectionByLeftRightKey();
}
