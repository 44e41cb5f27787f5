using UnityEngine;

/// <summary>
/// The boss introduction FightMgr pops up before loading a boss fight: the arena, the boss to
/// fight and the division's final boss. After showDuration, or on a click, the fight loading goes
/// on.
/// </summary>
public class ScreenBossFight : MonoBehaviour
{
    public UISprite bossIcon;
    public UILabel bossName;
    public UISprite finalBossIcon;
    public UILabel finalBossName;
    public UISprite sceneSprite;
    public UILabel sceneNameLabel;
    public UILabel sceneTagLabel;
    public UITexture background;
    public UILabel talkLabel;
    public float showDuration = 3f;

    private bool m_continued = true;

    public void SetInfo(OpponentInfo boss, OpponentInfo finalBoss, Texture sceneBackground, string sceneName, string sceneTag)
    {
        m_continued = false;

        sceneNameLabel.text = sceneName;
        sceneTagLabel.text = sceneTag;
        background.mainTexture = sceneBackground;

        if (boss != null)
        {
            sceneSprite.spriteName = "fight_selection_left_icon_arena" + boss.fightArena.ToString("00");
            PlayerDataMgr.Instance.SetIconToSprite(bossIcon, boss.ownerIcon);
            bossName.text = boss.ownerName;
            talkLabel.text = Localization.Localize("FightBossDesc_" + boss.characterId.ToString("000"));
        }

        if (finalBoss != null)
        {
            PlayerDataMgr.Instance.SetIconToSprite(finalBossIcon, finalBoss.ownerIcon);
            finalBossName.text = finalBoss.ownerName;
        }

        CancelInvoke("ContinueFight");
        Invoke("ContinueFight", showDuration);
    }

    void OnClick()
    {
        ContinueFight();
    }

    void ContinueFight()
    {
        if (m_continued)
        {
            return;
        }
        m_continued = true;
        CancelInvoke("ContinueFight");
        FightMgr.Instance.StartLoadProcess();
    }
}
