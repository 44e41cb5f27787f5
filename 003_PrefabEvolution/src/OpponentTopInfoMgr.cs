/*
 * Fills the top info bar of the opponent screen from PlayerDataMgr. It shows the current
 * character's icon, name, HP slider, leaderboard score, level and experience bar, and the player's
 * icon, fame points, fame icon and class division icon. InitInfo does the whole fill. It runs in
 * Start, again on each later OnEnable, and through RefreshInfo whenever onUserDataLoaded fires
 * while the bar is enabled. UpdateInformation redraws only the HP slider, and the static Instance
 * lets other scripts such as PurchaseHP reach it.
 */
using UnityEngine;using System.Collections;using System.Collections.Generic;
public class OpponentTopInfoMgr : MonoBehaviour
{
    public UISlider characterHp;
    public UILabel leftTime;
    public UILabel characterName;
    public UISprite characterIcon;
    public UILabel characterLevel;
    public UISprite playerIcon;
    public UILabel playerLevel;
    public UISprite playerHonour;
    public Transform classIconTrans;
    public UILabel characterScore;
    public UISlider monsterLevel;
    public GameObject buttonPurchaseHp;

    private bool m_isStarted = false;
    
    /// <summary>
    /// Set in Awake to the most recently awoken instance; nothing in this class clears it.
    /// </summary>
    private static OpponentTopInfoMgr _instance;
    public static OpponentTopInfoMgr Instance
    {
        get { return _instance;}
    }
    
    void Awake()
    {
        _instance = this;
    }
    
    void Start()
    {
        InitInfo();
        m_isStarted = true;
    }
    
    void OnEnable()
    {
        // OnEnable runs before Start on first activation, so the flag leaves that first fill to
        // Start and only later enables refill here.
        if(m_isStarted){
            InitInfo();   
        }
        
        // Subscribed on enable and removed on disable, so data loads refresh only an active bar;
        // removing a new delegate works because delegates compare equal by target and method.
        PlayerDataMgr.Instance.onUserDataLoaded += new System.Action(RefreshInfo);
    }
    
    void OnDisable()
    {
        PlayerDataMgr.Instance.onUserDataLoaded -= new System.Action(RefreshInfo);
    }
    
    void InitInfo()
    {
        PlayerDataMgr myProfileMgr = PlayerDataMgr.Instance;
        CharacterDataWrapper character = myProfileMgr.CurrentCharacterWrapper;
        UIUtil.SetSprite(characterIcon, character.AniformIcon, MonsterMgr.Instance.GetCfg(character.TypeIndex).DefaultIcon);
        characterName.text = InitMonsterObject.FormatToName(myProfileMgr.CurrentCharacter.name, "LeaderBoard_NameFormat");
        characterHp.sliderValue = myProfileMgr.CurrentCharacterWrapper.HPRate;

        characterScore.text = PlayerDataMgr.Instance.CurrentCharacterWrapper.data.leaderBoardInfo.score+string.Empty;
        characterLevel.text = myProfileMgr.CurrentCharacter.level.ToString();
        //initial icon

        UIUtil.SetSprite(playerIcon, myProfileMgr.GetUserIcon(), myProfileMgr.DefaultUserIcon);
        playerLevel.text = myProfileMgr.FamePoint.ToString(); 
        if(playerHonour!=null)
        {
            string icon = FameIconMgr.Instance.GetFameIcon(PlayerDataMgr.Instance.FamePoint);
            UIUtil.SetSprite(playerHonour, icon, "jockey_level_icon_01");
        }
        
        if(classIconTrans!=null)
        {
            UISprite classIcon = classIconTrans.GetComponent<UISprite>() as UISprite;
            MonsterMgr.SetClassDivisionIcon(classIcon, PlayerDataMgr.Instance.CurrentCharacterWrapper.ClassDivision);
        }
        
        float maxValue = myProfileMgr.CurrentCharacterWrapper.ExpMax;
        // A zero ExpMax would divide by zero, so the bar is shown empty; otherwise Exp 30 of
        // ExpMax 120 gives 0.25, clamped to 0..1.
        if(maxValue==0)
            monsterLevel.sliderValue = 0;
        else
            monsterLevel.sliderValue =  Mathf.Clamp(myProfileMgr.CurrentCharacterWrapper.Exp/maxValue, 0, 1);      
    }

    public void RefreshInfo()
    {
        InitInfo();  
    }

    public void UpdateInformation()
    {
        characterHp.sliderValue = PlayerDataMgr.Instance.CurrentCharacterWrapper.HPRate;
    }
}
