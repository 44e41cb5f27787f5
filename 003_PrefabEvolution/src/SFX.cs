/*
 * Groups the serializable sound-data shapes nested in SFX so Unity can store them in config
 * assets. Each shape pairs one clip or a clip array with a volume that defaults to 1. Some shapes
 * add delay, name, weapon or material fields where they need them. The win, lose, intro, interim
 * and stage-change sets are arrays of named, delayed BaseSoundData entries.
 */
using System;
using UnityEngine;

public class SFX
{
    [Serializable]
    public class SingleSoundData
    {
        public AudioClip sound;
        public float volume = 1f;
    }

    [Serializable]
    public class MultiSoundData
    {
        public AudioClip[] sound;
        public float volume = 1f;
    }

    [Serializable]
    public class BaseSoundData
    {
        public string name;
        public AudioClip sound;
        public float delay;
        public float volume = 1f;
    }

    [Serializable]
    public class RoarSoundData : MultiSoundData
    {
    }

    [Serializable]
    public class StageChangingSoundData
    {
        public BaseSoundData[] sounds;
    }

    [Serializable]
    public class DeadSoundData : SingleSoundData
    {
        public float delay;
    }

    [Serializable]
    public class DeflectSoundData : MultiSoundData
    {
    }

    [Serializable]
    public class WinSoundData
    {
        public BaseSoundData[] sounds;
    }

    [Serializable]
    public class LoseSoundData
    {
        public BaseSoundData[] sounds;
    }

    [Serializable]
    public class InterimSoundData
    {
        public BaseSoundData[] sounds;
    }

    [Serializable]
    public class IntroSoundData
    {
        public BaseSoundData[] sounds;
    }

    [Serializable]
    public class BlockedSoundData : MultiSoundData
    {
        /// <summary>
        /// Has no parameterless constructor, so code that builds one passes the clip array
        /// directly.
        /// </summary>
        public BlockedSoundData(AudioClip[] clips)
        {
            sound = clips;
        }
    }

    [Serializable]
    public class DodgedSoundData : MultiSoundData
    {
        public DodgedSoundData(AudioClip[] clips)
        {
            sound = clips;
        }
    }

    [Serializable]
    public class BeHitSoundData
    {
        /// <summary>
        /// Clip set for one combination of attacking weapon type and defender material.
        /// </summary>
        public AudioClip[] sound;
        public WeaponType weapon;
        public PhysicalMaterial defenderMaterial;
        public float volume = 1f;
    }

    [Serializable]
    public class AbilitySoundData
    {
        /// <summary>
        /// Key for SFXAniformCfg lookups; SFXSplitter can overwrite it with the clip's name.
        /// </summary>
        public string name;
        public AudioClip sound;
    }
}
