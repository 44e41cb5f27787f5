/*
 * Asset holding fight sounds: per weapon-and-material hits, blocks and dodges.
 */
using UnityEngine;

public class SFXFightCfg : ScriptableObject
{
    public SFX.BeHitSoundData[] beHitSounds = null;
    public SFX.BlockedSoundData blockedSounds;
    public SFX.DodgedSoundData dodgedSounds;
}
