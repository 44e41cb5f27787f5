using UnityEngine;

/// <summary>
/// One action of an event: type says which of the payloads below is read.
/// </summary>
[System.Serializable]
public class MockFightEventAction
{
	public string description;
	public MockFightActionType type;

	public MockFightActionAnimation animation;
	public MockFightActionPosition position;
	public MockFightActionCamera camera;
	public MockFightActionSound sound;
	public MockFightActionEffect effect;
	public MockFightActionDamage damage;
	public MockFightActionChat chat;
	public MockFightActionTrigger trigger;
	public MockFightActionFury fury;
	public MockFightActionTimeScale timeScale;
	public MockFightActionAnimator animator;
	public MockFightActionEnable enable;
	public MockFightActionMutiCamera mutiCamera;
	public MockFightActionDodgeCount dodgeCount;
	public MockFightActionBlockCount blockCount;
}
