/*
 * Every frame, shows the stack count of the opponent's "ai_exdeflect" buff on the label, and shows
 * the fury icon while the player's deflect count is zero. Awake looks up the FuryIcon and Label
 * children by name, so both must exist under this transform.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class OpponentFury : MonoBehaviour {
	private UISprite m_sprite;
	private UILabel m_label;


	void Awake()
	{
		m_sprite = transform.FindChild("FuryIcon").GetComponent<UISprite>();

		m_label = transform.FindChild("Label").GetComponent<UILabel>();
	}
	void Update()
	{
		FightPlayerInfo player = FightMgr.Instance.Player;
		FightPlayerInfo opponent = FightMgr.Instance.Opponent;
		if (opponent.character.buff != null)
		{
			foreach (BuffData buff in opponent.character.buff.buffs)
			{
				BuffInstance instance = BuffMgr.Instance.FindBuff(buff.id);
				if (instance.Prototype.buffName == "ai_exdeflect")
				{
					m_label.text = instance.StackCount.ToString();
					break;
				}
			}
		}
		if (player.runtime.deflectCount == 0)
		{
			PlayFuryEffect();
		}
		else
		{
			StopFuryEffect();
		}
	}

	private void PlayFuryEffect()
	{
		// The guards skip SetActive when the icon is already in the wanted state, since Update
		// runs every frame.
		if (m_sprite.gameObject.activeSelf) return;
		NGUITools.SetActive(m_sprite.gameObject, true);
	}
		
	private void StopFuryEffect()
	{
		if (!m_sprite.gameObject.activeSelf) return;

		NGUITools.SetActive(m_sprite.gameObject, false);
	}
}
