/*
 * Asset with one AudioClip slot per menu, result, reward, button, window and crowd-cheer event,
 * plus screen and fight music. Each slot defaults to null and stays null until assigned in the
 * asset.
 */
using UnityEngine;

public class SFXUICfg : ScriptableObject 
{
    /// <summary>
    /// Two music tracks: one for screens and one for fights.
    /// </summary>
    public AudioClip screenMusic = null;
    public AudioClip fightMusic = null;

    public AudioClip defaultMoveSound = null;
    public AudioClip chamberMoveSound = null;
    public AudioClip healRecoverSound = null;
    public AudioClip fightLoadingSound = null;

    public AudioClip startSmashSound = null;

    public AudioClip victorySound = null;
    public AudioClip biggestVictorySound = null;
    public AudioClip defeatedSound = null;

    public AudioClip highRankSound = null;
    public AudioClip lowRankSound = null;
    public AudioClip valueChangeSound = null;
    
    public AudioClip giftOpenedSound = null;
    public AudioClip levelUpSound = null;
    public AudioClip comboSound = null;

    public AudioClip forbiddenSound = null;

    public AudioClip lotterySound = null;
    public AudioClip sponsorPrizeSound = null;
    public AudioClip unlockSound = null;
    public AudioClip researchFinishSound = null;

    public AudioClip smashButtonSound = null;
    public AudioClip clickButtonSound = null;

    public AudioClip furyFullSound = null;

    public AudioClip windowCloseSound = null;
    public AudioClip windowPopUpSound = null;
    public AudioClip highLightSound = null;

    public AudioClip cheerStartSound = null;
    public AudioClip cheerStunSound = null;
    public AudioClip cheerWinSound = null;

}
