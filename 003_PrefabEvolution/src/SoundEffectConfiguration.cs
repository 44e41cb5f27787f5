/*
 * Holds the sound-effect configuration asset and answers clip lookups from one shared pool of
 * loaded sound configs. UI clips come from the pool's UI entry, fight sounds from its fight entry,
 * and ability sounds from whichever pooled aniform config has a matching name. Every lookup
 * returns null when the config or entry it needs is missing, so callers must read null as "nothing
 * to play". SoundMgr reads the pitch array as the set it draws a random playback pitch from.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public class SoundEffectConfiguration : ScriptableObject
{
    public enum RoarType { Any, Small, Large }

    /// <summary>
    /// Candidate pitches for randomized playback; SoundMgr picks one entry uniformly per random
    /// sound and uses normal pitch when this is null or empty.
    /// </summary>
    public PitchCfg[] pitch;

    /// <summary>
    /// Created with the asset and never replaced, so whatever has been loaded into this one pool
    /// decides which configs every lookup below can find.
    /// </summary>
    private readonly ResPool m_soundsPool = new ResPool();

    /// <summary>
    /// Hands out the same pool instance the lookups read, so entries added through it become
    /// visible to them.
    /// </summary>
    public ResPool SoundsPool { get { return m_soundsPool; } }
    /// <summary>
    /// UI
    /// </summary>
    public AudioClip ScreenMusic { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.screenMusic; } }
    /// <summary>
    /// Like ScreenMusic, each UI clip property does a fresh pool lookup on every read instead of
    /// caching, and yields null when the UI config is absent or has another type.
    /// </summary>
    public AudioClip FightMusic { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.fightMusic; } }
    public AudioClip DefaultMoveSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.defaultMoveSound; } }
    public AudioClip ChamberMoveSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.chamberMoveSound; } }
    public AudioClip HealRecoverSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.healRecoverSound; } }
    public AudioClip FightLoadingSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.fightLoadingSound; } }
    public AudioClip StartSmashSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.startSmashSound; } }
    public AudioClip VictorySound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.victorySound; } }
    public AudioClip BiggestVictorySound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.biggestVictorySound; } }
    public AudioClip DefeatedSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.defeatedSound; } }
    public AudioClip CheerStartSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.cheerStartSound; } }
    public AudioClip CheerStunSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.cheerStunSound; } }
    public AudioClip CheerWinSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.cheerWinSound; } }
    public AudioClip HighRankSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.highRankSound; } }
    public AudioClip LowRankSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.lowRankSound; } }
    public AudioClip ValueChangeSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.valueChangeSound; } }
    public AudioClip GiftOpenedSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.giftOpenedSound; } }
    public AudioClip LevelUpSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.levelUpSound; } }
    public AudioClip ComboSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.comboSound; } }
    public AudioClip ForbiddenSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.forbiddenSound; } }
    public AudioClip LotterySound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.lotterySound; } }
    public AudioClip SponsorPrizeSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.sponsorPrizeSound; } }
    public AudioClip UnlockSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.unlockSound; } }
    public AudioClip ResearchFinishSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.researchFinishSound; } }
    public AudioClip SmashButtonSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.smashButtonSound; } }
    public AudioClip ClickButtonSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.clickButtonSound; } }
    public AudioClip FuryFullSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.furyFullSound; } }
    public AudioClip WindowCloseSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.windowCloseSound; } }
    public AudioClip WindowPopUpSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.windowPopUpSound; } }
    public AudioClip HighLightSound { get { var cfg = GetUISounds(); return cfg == null ? null : cfg.highLightSound; } }

    private SFXUICfg GetUISounds()
    {
        // Fetches the UI prefab entry of the sounds group; the as-cast turns an entry of any other
        // type into null instead of throwing.
        var enetry = m_soundsPool.Get("sounds", SFXConst.PREFAB_UI, true);
        return enetry as SFXUICfg;
    }



    /// <summary>
    /// Scans linearly and returns the first entry whose weapon and defender material both match, so
    /// duplicates after it are never reached; a missing fight config or no match gives null.
    /// </summary>
    public SFX.BeHitSoundData GetBeHitSounds(WeaponType atkWeapon, PhysicalMaterial defMaterial)
    {
        var entry = GetFightSounds();
        if (entry == null) return null;

        foreach (var item in entry.beHitSounds)
        {
            if (item.weapon == atkWeapon && item.defenderMaterial == defMaterial)
            {
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// Blocked and dodged lookups hand back the fight config's single data object unchanged, which
    /// may itself be null.
    /// </summary>
    public SFX.BlockedSoundData GetBlockedSounds()
    {
        var entry = GetFightSounds();
        if (entry == null) return null;
        return entry.blockedSounds;
    }
    public SFX.DodgedSoundData GetDodgedSounds()
    {
        var entry = GetFightSounds();
        if (entry == null) return null;
        return entry.dodgedSounds;
    }

    private SFXFightCfg GetFightSounds()
    {
        var enetry = m_soundsPool.Get("sounds", SFXConst.PREFAB_FIGHT, true);
        return enetry as SFXFightCfg;
    }
    /// <summary>
    /// Walks every pooled entry, skipping those that are not aniform configs or have no name, and
    /// returns the first whose name equals the path by ordinal, case-sensitive comparison; the cost
    /// grows with pool size on each call.
    /// </summary>
    private SFXAniformCfg GetAniformSounds(string path)
    {
        var dic = m_soundsPool.GetContentsRef();

        foreach (var item in dic)
        {
            var v = item.Value as SFXAniformCfg;
            if (v == null)
            {
                continue;
            }
            string name = v.name;
            if (name == null) continue;

            if (name.Equals(path))
            {
                return v;
            }
        }
        return null;
    }
    /// <summary>
    /// Two-step lookup, first the aniform config by path and then the named ability sound inside
    /// it; a miss at either step returns null, otherwise the stored clip.
    /// </summary>
    public AudioClip GetAbilitySound(string path, string soundName)
    {
        var v = GetAniformSounds(path);
        if (v == null)
        {
            return null;
        }
        var data = v.GetAbilitySound(soundName);
        if (data == null)
        {
            return null;
        }
        return data.sound;
    }
}
