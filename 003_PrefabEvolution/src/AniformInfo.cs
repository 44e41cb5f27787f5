/*
 * Fills a character panel's name, level, icon, element icon, score and experience bar from a
 * character record, and skips any widget left unassigned. Refresh with a wrapper also keeps the
 * wrapper, which the experience bar reads. How the name and level are formatted depends on which
 * screen TUIScreenMgr reports as current.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class AniformInfo : MonoBehaviour
{
    public UILabel characterName;

    public UILabel characterLevel;

    public UISprite characterIcon;

    public UISlider monsterLevel;

    public UISprite elementIcon;

    public UILabel characterScore;

    CharacterData characterData;

    CharacterDataWrapper wrapper;

    public bool initCurrentCharacter;

    public void OnEnable()
    {
        // Panels marked this way reload the player's current character every time they are
        // enabled.
        if (initCurrentCharacter)
        {
            this.Refresh(PlayerDataMgr.Instance.CurrentCharacterWrapper);
        }
    }
    /// <summary>
    /// Refresh the infomation.
    /// </summary>
    /// <param name="wrapper">Wrapper.</param>
    public void Refresh(CharacterDataWrapper wrapper)
    {
        characterData = wrapper.data;
        this.wrapper = wrapper;
        RefreshInfo();
    }
    /// <summary>
    /// This overload leaves wrapper as an earlier call set it. RefeshExp reads only wrapper, so the
    /// bar is not filled from data.
    /// </summary>
    public void Refresh(CharacterData data)
    {
        characterData = data;
        RefreshInfo();
    }
    private void RefreshInfo()
    {
        this.RefreshName();
        this.RereshLevel();
        this.RefreshIcon();
        this.RefreshScore();
        this.RefeshExp();
    }

    private void RefreshScore()
    {
        if (characterScore == null)
        {
            return;
        }
        if (characterData == null)
        {
            return;
        }

        if (characterData.leaderBoardInfo == null)
        {
            return;
        }

        characterScore.text = characterData.leaderBoardInfo.score + string.Empty;
    }

    private void RefreshName()
    {
        if (characterName == null)
        {
            return;
        }
        if (characterData == null)
        {
            return;
        }

        //For leader board show
        if (TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.FightLoading)
        {
            // On the fight-loading screen the name uses the leaderboard format key; on every other
            // screen it uses the one-argument form.
            characterName.text = InitMonsterObject.FormatToName(characterData.name, "LeaderBoard_NameFormat");
        }
        else
        {
            characterName.text = InitMonsterObject.FormatToName(characterData.name);
        }
    }

    private void RereshLevel()
    {
        if (characterLevel == null)
        {
            return;
        }
        if (characterData == null)
        {
            return;
        }

        // On these three screens the level gets the localized FriendList_Level text and a space in
        // front of it, so level 7 shows as that text followed by " 7". On other screens only the
        // number is shown.
        if (TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.OpponentSelection
            || TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.Main
            || TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.DialogJockeyInfo)
        {
            characterLevel.text = Localization.Localize("FriendList_Level") + ' ' + characterData.level.ToString();
        }
            else
        characterLevel.text = characterData.level.ToString();
    }
    public void RefreshIcon()
    {
        if (characterIcon == null)
        {
            return;
        }
        if (characterData == null)
        {
            return;
        }
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(characterData.index);
        string iconName = cfg.GetIcon(CharacterDataWrapper.GetSkin(characterData));
        UIUtil.SetSprite(characterIcon, iconName);


        if (elementIcon != null)
        {
            // The icon is shown once either tutorial flag is set, but the sprite name is assigned
            // either way.
            if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.ElementalTutorial) || PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped))
            {
                elementIcon.gameObject.SetActive(true);
            }
            else
            {
                elementIcon.gameObject.SetActive(false);
            }
            elementIcon.spriteName = CharacterDataWrapper.GetElementIcon(characterData.elementType);
        }
    }

    private void RefeshExp()
    {
        if (monsterLevel == null || wrapper == null)
        {
            return;
        }

        float expMax = wrapper.ExpMax;
        // This is the share of experience, clamped to 0..1, or 0 when ExpMax is 0. For example,
        // Exp 150 of 200 gives 0.75 and Exp 250 of 200 gives 1.
        float fillAmount = expMax == 0 ? 0 : Mathf.Clamp(wrapper.Exp / expMax, 0, 1);
        monsterLevel.sliderValue = fillAmount;
    }
}
