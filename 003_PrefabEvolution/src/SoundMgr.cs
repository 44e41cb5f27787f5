/*
 * Plays game sound effects through static entry points that fight, animation and UI code call
 * directly. Each entry point reads clips from the shared SoundEffectConfiguration on UIObjects and
 * then funnels into a few helpers: PlayRandomSound picks a random clip and pitch for fight sounds,
 * InvokePlayAudioClip plays animation and ability sounds now or after a delay through a timer
 * manager, PlayAudioClip does one-shot playback through NGUITools, and PlayLoopSound drives the
 * single looping source owned by GameCore. The sound-effects setting is checked again at the final
 * playback step, so a sound scheduled earlier is still dropped if the setting is off when it
 * fires.
 */
using UnityEngine;

using System;
using System.Collections;

public class SoundMgr : MonoBehaviour
{
    /// <summary>
    /// Timer manager for delayed sounds; if it is still null at the first delayed use it is taken
    /// from FightStage and then stays cached, so that stage's manager keeps being used.
    /// </summary>
    public static TimerMgr timerMgr;

    private static SoundMgr s_instance;
    public static SoundMgr Instance { get { return s_instance; } }

    /// <summary>
    /// Records this component as the static instance; a SoundMgr that wakes later replaces it.
    /// </summary>
    void Awake()
    {
        s_instance = this;
    }

    public void Clear()
    {
    }

    #region Fight
    // 角色受伤声
    public static void PlayBeHitSound(object passby, FightRuntimeInfo defender)
    {
        // The defender's character config supplies the physical material and the attack passed in
        // as an object supplies the weapon type; the configured entry for that pair gives the hit
        // clips.
        var cfg = MonsterMgr.Instance.GetCfg(defender.typeIndex);
        var ability = passby as AttackMove;

        var soundEffeCfg = UIObjects.Instance.soundsEffectCfg;

        var beHit = soundEffeCfg.GetBeHitSounds(ability.ability.weaponType, cfg.physicalMaterial);
        if (beHit == null)
        {
            // A missing weapon and material pairing only logs a warning and plays nothing.
            CLog.LogWarning("you need config soundeffect cfg");
            return;
        }
        // Random clip and pitch from the configured lists; the setting check happens inside
        // PlayRandomSound.
        PlayRandomSound(beHit.sound, soundEffeCfg.pitch);
    }
    // 兵器拖地
    public static void PlayScrapeSound(WeaponType type, PhysicalMaterial matirial)
    {
        // Unlike the other fight sounds, this checks the setting itself before doing any lookup.
        if (!SoundEffectsSettingState.soundEffectsOn)
        {
            return;
        }

        var soundEffeCfg = UIObjects.Instance.soundsEffectCfg;

        var beHit = soundEffeCfg.GetBeHitSounds(type, matirial);
        if (beHit == null)
        {
            CLog.LogWarning("you need config soundeffect cfg");
            return;
        }

        // Uses the first clip of the be-hit list at half volume rather than a random pick.
        var sound = beHit.sound[0];

        PlayAudioClip(sound, 0.5f);
    }
    // 格挡声
    public static void PlayBlockedSound()
    {
        var soundEffeCfg = UIObjects.Instance.soundsEffectCfg;
        // Blocked and dodged sounds each come from one config entry and go through the same random
        // clip and pitch path as hits.
        var blocked = soundEffeCfg.GetBlockedSounds();
        PlayRandomSound(blocked.sound, soundEffeCfg.pitch);
    }
    // 闪避声
    public static void PlayDodgedSound()
    {
        var soundEffeCfg = UIObjects.Instance.soundsEffectCfg;
        var dodged = soundEffeCfg.GetDodgedSounds();
        PlayRandomSound(dodged.sound, soundEffeCfg.pitch);
    }
    #endregion

    #region UI
    // 血量恢复声
    public static void PlayRecoverHealSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.HealRecoverSound);
    }
    // 礼品盒打开声
    public static void PlayGiftOpenedSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.GiftOpenedSound);
    }

    // 升级声
    public static void PlayLevelUpSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.LevelUpSound);
    }
    // 抽奖声
    public static void PlayComboSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.ComboSound);
    }
    // 转盘抽奖声
    public static void PlayLotterySound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.LotterySound);
    }
    // 赞助商转盘
    public static void PlaySponsorPrizeSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.SponsorPrizeSound);
    }
    // 解锁声
    public static void PlayUnlockSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.UnlockSound);
    }
    // 科研完成声
    public static void PlayResearchFinishSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.ResearchFinishSound);
    }
    // 兵器部件拆卸声
    public static void PlaySellSound()
    {
        // Reuses the research-finish clip rather than having a clip of its own.
        PlayResearchFinishSound();
    }
    // 点击升级部件button的声音
    public static void PlayClickSmashSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.SmashButtonSound);
    }
    // 点击一般Button的声音
    public static void PlayClickButtonSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.ClickButtonSound);
    }
    // 进入Smash系统的时候播放的声音
    public static void PlayStartSmashSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.StartSmashSound);
    }
    // 胜利
    public static void PlayVictorySound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.VictorySound);
    }
    // 连胜
    public static void PlayBigVictorySound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.BiggestVictorySound);
    }
    // 失败
    public static void PlayDefeatedSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.DefeatedSound);
    }
    // 倒数一
    public static void PlayLowRankSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.LowRankSound);
    }

    // 加油效果
    public static void PlayCheerStartSound()
    {
        // Cheer sounds are skipped entirely in the arena scene with this exact name;
        // StopCheerStunSound has no such check.
        if (FightMgr.Instance.ArenaSceneName == "Arena_04") return;

        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.CheerStartSound);
    }
    public static void PlayCheerStunSound()
    {
        if (FightMgr.Instance.ArenaSceneName == "Arena_04") return;

        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        // Goes to the shared loop source, so it keeps playing until StopCheerStunSound; if that
        // source is already playing, this call does nothing.
        PlayLoopSound(soundEffecfg.CheerStunSound);
    }
    public static void StopCheerStunSound()
    {
        StopLoopSound();
    }
    public static void PlayCheerWinSound()
    {
        if (FightMgr.Instance.ArenaSceneName == "Arena_04") return;

        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.CheerWinSound);
    }
    // 页面打开
    public static void PlayWindowCloseSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.WindowCloseSound);
    }
    public static void PlayWindoPopUpSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.WindowPopUpSound);
    }
    // 高亮
    public static void PlayHighLightSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.HighLightSound);
    }
    // 默认启动
    public static void PlayDefaultMoveSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.DefaultMoveSound);
    }
    public static void PlayChamberMoveSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.ChamberMoveSound);
    }
    // Loading
    public static AudioSource PlayFightLoadingSound()
    {
        // Returns the AudioSource from NGUITools so the caller can control the loading sound; it
        // is null when effects are off or the clip is missing.
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        return PlayAudioClip(soundEffecfg.FightLoadingSound);
    }

    public static void PlayForbiddenSound()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        PlayAudioClip(soundEffecfg.ForbiddenSound);
    }
    #endregion

    #region Common

    private static void PlayRandomSound(AudioClip[] sounds, PitchCfg[] pitches)
    {
        PlayRandomSound(sounds, 1.0f, pitches);
    }
    /// <summary>
    /// Picks a clip uniformly: Range with int bounds excludes the upper bound, so with 3 clips the
    /// index is 0, 1 or 2. A null clip in the chosen slot means silence for this call, not another
    /// pick.
    /// </summary>
    private static void PlayRandomSound(AudioClip[] sounds, float volume, PitchCfg[] pitches)
    {
        if (!SoundEffectsSettingState.soundEffectsOn)
        {
            return;
        }
        if (sounds == null || sounds.Length == 0)
        {
            return;
        }
        int index = UnityEngine.Random.Range(0, sounds.Length);
        AudioClip sound = sounds[index];
        if (sound == null)
        {
            return;
        }

        // Without pitch entries the plain PlaySound call is used; otherwise one configured pitch
        // is drawn for this play.
        if (pitches == null || pitches.Length == 0)
        {
            NGUITools.PlaySound(sound, volume);
        }
        else
        {
            float pitch = RandomPitch(pitches);
            NGUITools.PlaySound(sound, volume, pitch);
        }
    }
    private static float RandomPitch(PitchCfg[] pitches)
    {
        // Returns normal pitch 1 when there are no entries; otherwise every entry is equally
        // likely, so a pitch listed twice is drawn twice as often.
        if (pitches == null || pitches.Length == 0) return 1f;
        int index = UnityEngine.Random.Range(0, pitches.Length);
        var entry = pitches[index];
        return entry.pitch;
    }

    #endregion

    #region Animation

    public static void PlayAnimationSounds(SoundCfg[] sounds, EffectTimePoint timePoint, bool isPlayer, float animationRealTime, float animationOriginalTime)
    {

        if (!SoundEffectsSettingState.soundEffectsOn)
        {
            return;
        }
        // Maps player or opponent to a character type index before delegating; this overload
        // checks the setting first, while the int overload leaves that to PlayAudioClip.
        var index = FightMgrUtil.GetAniformTypeIndex(isPlayer);
        PlayAnimationSounds(sounds, timePoint, index, animationRealTime, animationOriginalTime);
    }
    public static void PlayAnimationSounds(SoundCfg[] sounds, EffectTimePoint timePoint, int typeIndex, float animationRealTime, float animationOriginalTime)
    {
        var cfg = MonsterMgr.Instance.GetCfg(typeIndex);
        PlaySound(cfg, sounds, timePoint, animationRealTime, animationOriginalTime);
    }

    /// <summary>
    /// Plays each configured sound whose time point matches the current event; each name is
    /// resolved against the character's sfx prefab path, so an empty name logs a warning while a
    /// name that finds no clip is skipped silently.
    /// </summary>
    private static void PlaySound(CharacterCfgEntry cfg, SoundCfg[] sounds, EffectTimePoint timePoint, float animationRealTime, float animationOriginalTime)
    {

        if (cfg == null || sounds == null)
        {
            return;
        }
        foreach (var snd in sounds)
        {
            if (snd == null)
            {
                continue;
            }
            if (snd.timePoint != timePoint)
            {
                continue;
            }
            if (String.IsNullOrEmpty(snd.name))
            {
                CLog.LogWarning("you need config ability SFX");
                continue;
            }
            var soundEffectsCfg = UIObjects.Instance.soundsEffectCfg;
            var clip = soundEffectsCfg.GetAbilitySound(cfg.sfxPrefabPath, snd.name);

            if (clip == null)
            {
                continue;
            }
            // Scales the authored delay to the animation's actual speed: delay 0.2 with original
            // length 1.0 and real length 0.5 gives factor 0.5 and delay 0.1. An original length of
            // 0 keeps the factor at 1 so nothing is divided by zero.
            float factor = 1.0f;
            if (animationOriginalTime != 0)
            {
                factor = animationRealTime / animationOriginalTime;
            }
            var delay = snd.delay * factor;
            // No volume is passed, so these play at the default NGUITools volume.
            InvokePlayAudioClip(clip, delay);
        }
    }

    #endregion

    #region Ability

    public static void PlayAbilitySounds(object passby, EffectTimePoint timePoint, bool isPlayer, float animationRealTime, float animationOriginalTime)
    {
        if (!SoundEffectsSettingState.soundEffectsOn)
        {
            return;
        }
        var index = FightMgrUtil.GetAniformTypeIndex(isPlayer);
        PlayAbilitySounds(passby, timePoint, index, animationRealTime, animationOriginalTime);
    }
    // 根据technique配置播放技能声音
    public static void PlayAbilitySounds(object passby, EffectTimePoint timePoint, int typeIndex, float animationRealTime, float animationOriginalTime)
    {
        var cfg = MonsterMgr.Instance.GetCfg(typeIndex);
        if (cfg == null)
        {
            return;
        }

        var ability = passby as AttackMove;
        if (ability == null)
        {
            return;
        }
        // The sound list comes from the ability of the attack move; a passby that is not an
        // AttackMove, or an ability without SFX configs, plays nothing.
        var abilitySFX = ability.ability.abilitySFX;

        if (abilitySFX == null || abilitySFX.configs == null)
        {
            return;
        }

        foreach (var sound in abilitySFX.configs)
        {
            if (sound == null)
            {
                continue;
            }
            if (sound.timePoint != timePoint)
            {
                continue;
            }
            var effectCfg = UIObjects.Instance.soundsEffectCfg;
            // There is no empty-name check on this path; the name goes straight to the lookup.
            var clip = effectCfg.GetAbilitySound(cfg.sfxPrefabPath, sound.name);

            if (clip == null)
            {
                continue;
            }
            float factor = 1.0f;
            if (animationOriginalTime != 0)
            {
                factor = animationRealTime / animationOriginalTime;
            }
            var delay = sound.delay * factor;
            // Passes each sound's configured volume, unlike the animation path.
            InvokePlayAudioClip(clip, delay, sound.volume);
        }
    }

    #endregion

    #region public

    /// <summary>
    /// A delay approximately zero plays at once; any other delay is scheduled on the timer manager
    /// with clip and volume packed into a hashtable that PlayAudioClipWithArgs unpacks by the same
    /// keys. A volume of -1 means default volume all the way through.
    /// </summary>
    private static void InvokePlayAudioClip(AudioClip clip, float delay, float volume = -1.0f)
    {
        if (clip == null)
        {
            return;
        }
        if (Mathf.Approximately(delay, 0))
        {
            PlayAudioClip(clip, volume);
            return;
        }
        var args = Timer.Hash("clip", clip, "volume", volume);
        if (timerMgr == null)
        {
            timerMgr = FightStage.Instance.timerMgr;
        }
        timerMgr.Add(delay, PlayAudioClipWithArgs, args);
    }
    /// <summary>
    /// Missing keys fall back to a null clip, which plays nothing, and to the -1 default-volume
    /// marker.
    /// </summary>
    private static void PlayAudioClipWithArgs(Hashtable args)
    {
        AudioClip clip = null;
        if (args.ContainsKey("clip"))
        {
            clip = (AudioClip)args["clip"];
        }
        float volume = -1.0f;
        if (args.ContainsKey("volume"))
        {
            volume = (float)args["volume"];
        }
        PlayAudioClip(clip, volume);
    }

    /// <summary>
    /// Last gate for one-shot playback: re-checks the setting and the clip, then uses the NGUITools
    /// default volume when volume is the -1 marker and the given volume otherwise.
    /// </summary>
    private static AudioSource PlayAudioClip(AudioClip clip, float volume = -1.0f)
    {
        if (!SoundEffectsSettingState.soundEffectsOn)
        {
            return null;
        }
        if (clip == null)
        {
            return null;
        }

        AudioSource audio = null;
        if (Mathf.Approximately(volume, -1.0f))
        {
            audio = NGUITools.PlaySound(clip);
        }
        else
        {
            audio = NGUITools.PlaySound(clip, volume);
        }
        return audio;
    }
    // 播放一个循环AudioClip
    public static void PlayLoopSound(AudioClip clip, float delay = 0)
    {
        if (!SoundEffectsSettingState.soundEffectsOn)
        {
            return;
        }
        if (clip == null)
        {
            return;
        }
        // GameCore owns one looping source shared by all loop sounds; a request while it is
        // playing is ignored rather than switching clips, and a missing source means nothing
        // plays.
        var audio = GameCore.Instance.loopAudio;
        if (audio == null) return;
        if (audio.isPlaying) return;

        // Loop flag and clip are set before PlayDelayed so the delayed start plays the new clip on
        // a loop.
        audio.loop = true;
        audio.clip = clip;
        audio.PlayDelayed(delay);
    }
    public static void StopLoopSound()
    {
        // Stops whatever the shared loop source is playing, no matter which call started it.
        var audio = GameCore.Instance.loopAudio;
        if (audio == null) return;
        audio.Stop();
    }
    #endregion
}
