/*
 * Fills the opponent detail panel whenever the included SceneItem changes its selected fight.
 * OnFightSelectedChanged hides every section and then looks up the opponent in OpponentMgr by
 * fight type. Tournament and boss fights use the player's stored progress; other types use only
 * the class division. It then shows cost, difficulty marks, name, icons, XP and fame, and passes
 * the opponent to OnOpponentSelectionChanged to load a preview model. For daily and PvP fights, a
 * RemainingTime countdown repeating once per second decides whether the start-fight button is
 * usable.
 */
using System.Collections.Generic;
using UnityEngine;
using static UIObjects;

public class OpponentDetailPanel : MonoBehaviour
{
    public GameObject commonGameobj;

    public CharacterPreview characterView;

    private OpponentInfo m_opponent;

    /// <summary>
    /// Time left before the next fight: a stored fight time minus TimeUtil.ServerTime. Zero or less
    /// means the fight is available.
    /// </summary>
    private int remainTime;

    #region show scene's information

    public SceneItem includedScene;
    public UISprite elementIcon;

    public UILabel lblName;

    public UISprite aniformIcon;
    public UILabel lblDailyFightTime;
	public UILabel labelTime;
    public UILabel baseFame;
    public UILabel tournamentProgress;
    public GameObject tournamentObj;
    public GameObject dailyObj;
    public GameObject buttonStartFight;

    public GameObject[] difficultySprite;

    public GameObject bossIconPrefab;
    public GameObject bossIconRoot;

    public UILabel difficultyMessage;

    public UILabel baseXp;

    public UILabel costCurrency;
    public GameObject costCurrencyObj;

    /// <summary>
    /// Static copy of the start button's last enabled state, written only by SetButtonStartFight.
    /// </summary>
    public static bool isShowDailyFightButtonFight;


    #endregion

    #region interface Component
    public PitFightDifficultyController pitFightController;
    #endregion

    void Awake()
    {
        // Subscribed once in Awake, so every change of the selected fight on includedScene
        // rebuilds the panel.
        includedScene.onFightSelectedChanged += OnFightSelectedChanged;
    }

    void OnEnable()
    {

    }

    private void OnFightSelectedChanged(FightOpponent from, FightOpponent to)
    {
        // The countdown restarts at once with a one-second repeat on every selection.
        // RemainingTime cancels it as soon as the time left reaches zero or below.
        InvokeRepeating("RemainingTime", 0, 1);

        // Every section is hidden and the common block is moved back to its origin, so nothing
        // carries over from the previous selection. The matching branch below turns back on only
        // what it needs.
        NGUITools.SetActive(dailyObj, false);
        NGUITools.SetActive(bossIconRoot, false);
        NGUITools.SetActive(tournamentObj, false);
        NGUITools.SetActive(commonGameobj, false);

        baseXp.enabled = true;
        commonGameobj.transform.localPosition = Vector3.zero;

        // A null selection leaves all sections hidden.
        if (to == null)
            return;

        // Daily fights keep the common block hidden; every other type shows it.
        if(to.fightType != ScreenOpponentMgr.FightType.DAILY_FIGHT)
        {
            if (!commonGameobj.activeSelf)
                NGUITools.SetActive(commonGameobj, true);
        }

        OpponentInfo info = null;

		int progress = 0;

            // The tournament opponent is picked by the player's progress index in this division.
            // The round label adds one to it: progress 2 with 5 opponents shows the localized
            // round text followed by 3/5, colored with the NGUI tag [55E3FF].
            if (to == null || to.fightType == ScreenOpponentMgr.FightType.TOURNAMENT)
            {
				NGUITools.SetActive (tournamentObj, true);
				progress = PlayerDataMgr.Instance.GetTournamentFightProgress (includedScene.relatedClassDivision);
				info = OpponentMgr.Instance.GetOpponentByClassDivision (
						includedScene.relatedClassDivision, 
						ScreenOpponentMgr.FightType.TOURNAMENT, 
						progress);

                tournamentProgress.text = Localization.Localize("Opponents_Round") + " [55E3FF]" + (progress + 1) + "/"+
                                OpponentMgr.Instance.GetOpponentCount(includedScene.relatedClassDivision,to.fightType);

                if (info != null)
                {
                    costCurrency.text = info.costCurrency + "";
                }

                NGUITools.SetActive(costCurrencyObj, true);
            }

            else if (to.fightType == ScreenOpponentMgr.FightType.BOSS_FIGHT)
            {
                // The boss layout moves the common block down 79 units, below the row of boss
                // icons.
                commonGameobj.transform.localPosition = Vector3.up * -79;
                NGUITools.SetActive(bossIconRoot, true);
                progress = PlayerDataMgr.Instance.GetBossFightProgress(includedScene.relatedClassDivision);
                info = OpponentMgr.Instance.GetOpponentByClassDivision(
                            includedScene.relatedClassDivision,
                            to.fightType,
                            progress);
                CreatBossIcon(progress);

                NGUITools.SetActive(costCurrencyObj, true);

                if (info != null)
                {
                    costCurrency.text = info.costCurrency + ""; ;
                }
            }
            else
            {
				// Other fight types are looked up without a progress index. Daily and PvP fights
				// also hide the base XP label, and the cost is hidden for all of them.
				info = OpponentMgr.Instance.GetOpponentByClassDivision (includedScene.relatedClassDivision,
						to.fightType);
				if (to.fightType == ScreenOpponentMgr.FightType.DAILY_FIGHT || to.fightType == ScreenOpponentMgr.FightType.Pvp_Fight) {
					baseXp.enabled = false;
				}
                NGUITools.SetActive(costCurrencyObj, false);
            }

        // For daily and PvP fights, RemainingTime is called right away so that remainTime is
        // current before the button state is chosen. The button is enabled only if no time
        // remains; every other type gets an enabled button.
        if (to != null && (to.fightType == ScreenOpponentMgr.FightType.DAILY_FIGHT || to.fightType == ScreenOpponentMgr.FightType.Pvp_Fight))
        {
	        NGUITools.SetActive(dailyObj, true);
			RemainingTime();
			SetButtonStartFight(remainTime <= 0);
        }
		else {
			SetButtonStartFight(true);
		}

        if (info != null)
        {
			PitFightDifficultyController.Difficulty  difficulty = PitFightDifficultyController.Difficulty.Easy;
            // Daily-fight difficulty compares the opponent with the player's daily-fight info;
            // other types rate the opponent alone.
            if (to.fightType == ScreenOpponentMgr.FightType.DAILY_FIGHT)
            {
                OpponentInfo playerInfo = OpponentMgr.Instance.GetDailyFightPalyerInfo(includedScene.relatedClassDivision);
				difficulty =  FightDifficulty.GetFightDifficulty(info,playerInfo);
            }
            else
            {
				difficulty =  FightDifficulty.GetFightDifficulty(info);
            }

			pitFightController.SetDifficultyMark(difficulty, difficultySprite);
			pitFightController.SetDifficultyMessage(difficulty, difficultyMessage);
            
            lblName.text = info.monster.name;
            elementIcon.spriteName = CharacterDataWrapper.GetElementIcon(info.elementType);
            UIUtil.SetSprite(aniformIcon, info.monster.icon);

            if (baseXp != null)
            {
                baseXp.text = "XP " + info.baseXp.ToString();
            }

            baseFame.text = info.baseFame.ToString();
        }
        // Also called with null; OnOpponentSelectionChanged then returns early and keeps the
        // previously stored opponent.
        OnOpponentSelectionChanged(info);
    }

    private void RemainingTime()
    {
        // The Champions division counts down to NextChallengeFightTime; every other division
        // counts down to DailyFightTime.
        if (includedScene.division == SceneDivision.Champions)
        {
            remainTime = PlayerDataMgr.Instance.NextChallengeFightTime - TimeUtil.ServerTime;
        }
        else
        {
            remainTime = PlayerDataMgr.Instance.DailyFightTime - TimeUtil.ServerTime;
        }

       

        // When time runs out, the repeat stops and the time text is cleared. The button is
        // re-enabled here only if the selected fight is DAILY_FIGHT; a PvP selection keeps the
        // state set in OnFightSelectedChanged.
        if (remainTime <= 0)
        {
            CancelInvoke("RemainingTime");
            labelTime.enabled = false;
            lblDailyFightTime.text = string.Empty;

            if (includedScene.SelectedFightType != null &&
                includedScene.SelectedFightType.fightType == ScreenOpponentMgr.FightType.DAILY_FIGHT)
            {
                SetButtonStartFight(true);
            }
        }
        else
        {
            labelTime.enabled = true;
            lblDailyFightTime.text = ResearchUtil.FormatTime(remainTime);
        }
    }
    

    void OnDisable()
    {
        // Disabling the panel unloads the preview model and stops any running countdown.
        characterView.UnloadCharacter(true);
        characterView.Hide();

        if(IsInvoking("RemainingTime"))
        {
            CancelInvoke("RemainingTime");
        }
    }

    #region UI callbacks

    public void OnOpponentSelectionChanged(OpponentInfo opponent)
    {
        if (opponent == null)
            return;

        m_opponent = opponent;
        
        // The preview loads only while ScreenOpponentMgr reports no scene change. Otherwise the
        // opponent is just stored, and ShowCharacter can load it later.
        if(!ScreenOpponentMgr.Instance.currentSceneChanged)
        {
            ShowCharacter();
        }
    }

    public void ShowCharacter()
    {
        if (m_opponent == null)
        {
            return;
        }

        int type = m_opponent.monster.typeIndex;
        int skin = m_opponent.monster.skin;
        
        // The model resource path is the config name for the monster's typeIndex. An unknown type
        // leaves the preview as it was.
        CharacterCfgEntry entry = MonsterMgr.Instance.GetCfg(type);
        if (entry != null)
        {
            string resPath = entry.name;
            characterView.LoadCharacter(resPath, skin);
        }
    }
    #endregion

    /// <summary>
    /// Activates the difficulty sprites up to the given difficulty.
    /// </summary>
    /// <param name="difficulty">Difficulty.</param>
    /// <param name="spritesObj">Sprites object.</param>
    public void SetDifficulty(int difficulty, GameObject[] spritesObj)
    {
        // The index is clamped to 0..Length-1. With 5 sprites, difficulty 2 turns on indexes 0–2
        // and hides 3–4; difficulty 9 turns on all five, and -3 turns on only index 0.
        if (spritesObj == null)
            return;

        if (difficulty < 0)
            difficulty = 0;

        if (difficulty >= spritesObj.Length)
            difficulty = spritesObj.Length - 1;

        for (int i = 0; i < spritesObj.Length; i++)
        {
            NGUITools.SetActive(spritesObj[i], i <= difficulty);
        }
    }

    /// <summary>
    /// Builds one icon per boss-list opponent, named Item_icon_0, Item_icon_1 and so on, with the
    /// last one named Item_icon_Boss. Existing children with those names are reused, and a new one
    /// is made from the prefab only when missing. With 4 opponents and progress 1, icon 0 gets the
    /// X mark, icon 1 the arrow, and the rest neither.
    /// </summary>
    public void CreatBossIcon(int progress)
    {
        if (bossIconPrefab == null || bossIconRoot == null)
            return;

        List<OpponentInfo> opponents = OpponentMgr.Instance.GetBossOpponentList(includedScene.relatedClassDivision);
        if (opponents == null)
            return;

        for (int i = 0; i < opponents.Count; i++)
        {
            GameObject newBoss ;
            Transform bossSprite ;
			string name = "Item_icon_" + i;
			if (i == opponents.Count- 1)
			{
				name = "Item_icon_Boss";
			}
            bossSprite = bossIconRoot.transform.FindChild(name);
            if(bossSprite == null)
            {
                
                newBoss = NGUITools.AddChild(bossIconRoot, bossIconPrefab);
				newBoss.name = name;
                bossSprite = newBoss.transform;
            }

            Transform iconSprite = bossSprite.FindChild("icon");
            Transform xImage = bossSprite.FindChild("XMark");
            Transform arrowImage = bossSprite.FindChild("arror");
            // Each icon object must have XMark and arror children; the icon child is optional and
            // is null-checked below.
            NGUITools.SetActive(xImage.gameObject, i < progress);
            NGUITools.SetActive(arrowImage.gameObject, i == progress);

            UISprite icon = null;
            if(iconSprite != null)
            {
                icon = iconSprite.GetComponent<UISprite>();
            }

            if(icon != null)
            {
                PlayerDataMgr.Instance.SetIconToSprite(icon, opponents[i].ownerIcon);
            }

           bossIconRoot.GetComponent<UIGridForBuff>().Reposition();
        }
    }

    /// <summary>
    /// Disabling fades every widget under the button to half alpha, turns off its collider so it
    /// can't be clicked, and tells ButtonStartFight. Enabling restores full alpha.
    /// </summary>
    private void SetButtonStartFight(bool enable)
    {
        UIWidget[] widgets = buttonStartFight.GetComponentsInChildren<UIWidget>();
        float alpha = enable ? 1f : 0.5f;
        if (widgets != null && widgets.Length != 0)
        {
            foreach (UIWidget widget in widgets)
            {
                widget.alpha = alpha;
            }
        }
        buttonStartFight.GetComponent<BoxCollider>().enabled = enable;
        buttonStartFight.GetComponent<ButtonStartFight>().SetEnableFight(enable);
        isShowDailyFightButtonFight = enable;
    }

    /// <summary>
    /// Public form of the preview cleanup that OnDisable also runs.
    /// </summary>
    public void UnloadCharacter()
    {
        characterView.UnloadCharacter(true);
        characterView.Hide();
    }
}
