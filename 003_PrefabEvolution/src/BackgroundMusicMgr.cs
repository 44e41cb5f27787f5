/*
 * Plays looping screen music on this object's AudioSource and keeps it in step with screen
 * changes. The music starts at Start, restarts on the return to opponent selection from the
 * fight-related screens or from a defeat to the slide show, and stops when fight loading pops up.
 * Start also reads the sound-effects setting from PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// Background music management.
/// </summary>
public class BackgroundMusicMgr : MonoBehaviour
{
    private AudioSource m_audioSource;

    private static BackgroundMusicMgr m_instance;
    /// <summary>
    /// Awake sets this, so it holds the most recently awakened manager.
    /// </summary>
    public static BackgroundMusicMgr Instance
    {
        get { return m_instance; }
    }

    void Awake()
    {
        m_instance = this;
    }

    void Start()
    {
        this.PlayScreenBackgroundMusic();

        this.PlaySoundEffect();

        TUIScreenMgr.OnScreenChanged += HandleOnScreenChanged;

        TUIScreenMgr.onPopUpScreen += HandleonPopUpScreen;
    }

    void OnDestroy()
    {
        TUIScreenMgr.OnScreenChanged -= HandleOnScreenChanged;

        TUIScreenMgr.onPopUpScreen -= HandleonPopUpScreen;
    }

    private AudioSource GetAudioSource()
    {
        // The source is cached on first use, and an AudioSource is added if the object has none.
        if (this.m_audioSource == null)
        {
            AudioSource tempAudioSource = this.GetComponent<AudioSource>();
            this.m_audioSource = tempAudioSource;
            if (tempAudioSource == null)
            {
                this.m_audioSource = this.gameObject.AddComponent<AudioSource>();
            }
        }

        return this.m_audioSource;
    }

    private void HandleOnScreenChanged(UIObjects.UIScreen fromScreen, UIObjects.UIScreen toScreen)
    {
        // Because && binds tighter than ||, this matches a return to OpponentSelection from one of
        // the six listed screens, or the move from FightDefeated to ScreenSlidShow.
        if ((fromScreen == UIObjects.UIScreen.FightVictory 
            || fromScreen == UIObjects.UIScreen.FightDefeated 
            || fromScreen == UIObjects.UIScreen.Fight 
            || fromScreen == UIObjects.UIScreen.MonsterLevelUp 
            || fromScreen == UIObjects.UIScreen.Reward
            || fromScreen == UIObjects.UIScreen.ScreenJockeyLevelUp) 
            && toScreen == UIObjects.UIScreen.OpponentSelection
            || fromScreen == UIObjects.UIScreen.FightDefeated && toScreen == UIObjects.UIScreen.ScreenSlidShow)
        {
            this.PlayScreenBackgroundMusic();
        }
    }


    private void HandleonPopUpScreen(UIObjects.UIScreen screen)
    {
        if (screen == UIObjects.UIScreen.FightLoading)
        {
            this.StopScreenBackgroundMusic(); 
        }
    }

    void PlaySoundEffect()
    {
        // A missing or empty setting is first stored as TRUE, so sound effects default to on.
        // Convert.ToBoolean accepts only true/false text, ignoring case, and throws
        // FormatException on anything else.
        if (string.IsNullOrEmpty(PlayerPrefs.GetString("SoundEffectsOn")))
        {
            PlayerPrefs.SetString("SoundEffectsOn", "TRUE");
        }

        SoundEffectsSettingState.soundEffectsOn = System.Convert.ToBoolean(
            PlayerPrefs.GetString("SoundEffectsOn"));
    }

    public void PlayScreenBackgroundMusic()
    {
		// Each guard here ends quietly: the global switch is off, MusicOn is false (it is stored
		// as TRUE when absent), there is no UIObjects instance, no source, no config, or no clip.
		if( !GameCore.Config.backgroundMusicOn)
		{
			return;
		}

        if (string.IsNullOrEmpty(PlayerPrefs.GetString("MusicOn")))
        {
            PlayerPrefs.SetString("MusicOn", "TRUE");
        }

        if (!System.Convert.ToBoolean(PlayerPrefs.GetString("MusicOn")))
        {
            return;
        }

        if (UIObjects.Instance == null)
        {
            return;
        }

        AudioSource audioSource = this.GetAudioSource();
        if (audioSource == null)
        {
            return;
        }

        SoundEffectConfiguration soundsEffectCfg = UIObjects.Instance.soundsEffectCfg;
        if (soundsEffectCfg == null)
        {
            return;
        }

        AudioClip audioclip = soundsEffectCfg.ScreenMusic;
        if (audioclip == null)
        {
            return;
        }
        audioSource.loop = true;
        audioSource.clip = audioclip;
        // Play starts the clip again from the beginning even if it is already playing.
        audioSource.Play();
    }

    public void StopScreenBackgroundMusic()
    {
        AudioSource audioSource = this.GetAudioSource();
        if (audioSource == null)
        {
            return;
        }
        audioSource.Stop();
    }
}
