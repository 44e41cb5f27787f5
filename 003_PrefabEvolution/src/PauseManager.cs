/*
 * Singleton that pauses and resumes the fight and drives the pause screen; Awake stores the most
 * recently awoken instance in Instance. m_isPaused changes only through RegistPause and
 * UnRegistPause, not through DoPause itself, so a second pause press switches to Continue only
 * after something has registered the pause.
 */
using UnityEngine;

public class PauseManager : MonoBehaviour
{
	private static PauseManager s_instance;
	public GameObject pauseButton;
	
	private bool m_isPaused = false;
	
	public static PauseManager Instance
	{
		get
		{
			return s_instance;
		}
	}

	public bool Paused
	{
		get { return m_isPaused; }
	}
	
	void Awake()
	{
		s_instance = this;
	}
	
	/// <summary>
	/// Polls the physical pause button; the guard is the same one CanPause applies.
	/// </summary>
	public void UpdateInput()
	{
		//从FightState的ReadyState状态进入enable为true，因此不需要考虑FightState里的状态
		if( (FightMgr.Instance.showState == FightMgr.State.Init)
		    ||(FightMgr.Instance.showState == FightMgr.State.Finishing)
		    || !pauseButton.activeSelf )
        {
                return;
        }
		
		if(ControllerMgr.GetButtonDown(PhysicalInput.PhyButtonPause))
		{
			DoPause();
		}
		
	}

	public bool CanPause
	{
		get
		{
			if( (FightMgr.Instance.showState == FightMgr.State.Init)
			    ||(FightMgr.Instance.showState == FightMgr.State.Finishing)
			    || !pauseButton.activeSelf )
			{
				return false;
			}
			return true;
		}
	}
	
	public void DoPause()
	{
		// When already paused and the pause screen is current, a pause press resumes instead,
		// which makes the button a toggle.
		if(m_isPaused)
		{
			if(TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.ScreenPause)
			{
				SoundMgr.PlayClickButtonSound();
				Continue();  
			}
			return;
		}
		
		SoundMgr.PlayClickButtonSound(); 
		// The pause screen opens only if FightMgr accepts the pause, but the background audio is
		// stopped either way.
		if(FightMgr.Instance.PauseFight(FightMgr.PauseType.GamePause) )
		{
			
			TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.ScreenPause, true);
		}
		FightMgr.Instance.StopBackGround();
		
	}
	
	public void Continue()
	{
		DisPause ();
		FightMgr.Instance.ContinueFight();
	}
	
	public void Surrender()
	{
		FightMgr.Instance.Surrender();
	}
	
	void DisPause()
	{
		// The current screen is closed only while paused is registered, and music restarts only if
		// the config has it switched on.
		if(m_isPaused)
			TUIScreenMgr.Instance.CloseCurrentScreen(false, null);
		if(GameCore.Config.backgroundMusicOn)
			FightMgr.Instance.PlayBackGround();
	}

	public void RegistPause()
	{
		m_isPaused = true;
	}
	
	public void UnRegistPause()
	{
		m_isPaused = false;
	}
}
