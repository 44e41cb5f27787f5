/*
 * Greys out and disables the surrender button on the pause screen until the practice-fight
 * tutorial flag is set, and otherwise forwards surrender requests. OnEnable re-checks the flag
 * every time the object is enabled. m_surrenderEnabled tracks the visual state, so EnableSurrender
 * restores the alphas, click effects and key input only when they were off.
 */
using UnityEngine;

public class PauseSurrender : MonoBehaviour
{
	public UILabel label;
	public UISprite controlLabel;
	public UISprite iconSurrender;
	public UISprite background;

	private bool m_surrenderEnabled = true;

	void OnEnable()
	{
		if(!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
		{
			DisableSurrender();
			m_surrenderEnabled = false;
		}

		else if(!m_surrenderEnabled)
		{
			EnableSurrender();
		}
	}

	void DisableSurrender()
	{
		label.alpha = 0.5f;
		// The controller hint is hidden completely rather than dimmed like the other sprites.
		controlLabel.alpha = 0f;
		iconSurrender.alpha = 0.5f;
		background.alpha = 0.5f;

		UIButtonImprove btn = GetComponent<UIButtonImprove>();
		if(btn != null)
		{
			btn.hasClickEffect = false;
			btn.hasClickSound = false;
		}

		TUIKey key = GetComponent<TUIKey>();
		if(key != null)
		{
			key.enabled = false;
		}

		m_surrenderEnabled = false;
	}

	void EnableSurrender()
	{
		if(m_surrenderEnabled)
			return;

		label.alpha = 1f;
		controlLabel.alpha = 1f;
		iconSurrender.alpha = 1f;
		background.alpha = 1f;

		UIButtonImprove btn = GetComponent<UIButtonImprove>();
		if(btn != null)
		{
			btn.hasClickEffect = true;
			btn.hasClickSound = true;
		}
		
		TUIKey key = GetComponent<TUIKey>();
		if(key != null)
		{
			key.enabled = true;
		}

		m_surrenderEnabled = true;
	}

	void Surrender()
	{
		if(!m_surrenderEnabled)
			return;

		// Surrender is forwarded only while the pause screen is current, and Continue then closes
		// the pause screen and resumes the fight.
		if(TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.ScreenPause)
		{
			PauseManager.Instance.Surrender();
			PauseManager.Instance.Continue();
		}
	}
}
