
/*
 * Drives the leaderboard condition picker dialog. Enter stores a static starting item id before
 * the dialog is enabled. OnEnable records the dialog object, marks it shown, fills the grid for
 * the configured type, listens for selections, clears focus, moves to the stored id and refreshes.
 * OnDisable stops listening and resets the id to 0, and CloseScreenCondition plays a disappear
 * effect on the recorded object before closing the current screen.
 */
using com.belnera.smash.proto;
using UnityEngine;

public class UIScreenCondition : MonoBehaviour
{
    public UIInventorySet m_uiInventories;

    public LeaderboardCondition.ScreenConditionType type;

    public UIGoodsDetail m_uiDetail;

    /// <summary>
    /// Static, so the id survives from Enter to the next OnEnable and is shared by every instance.
    /// </summary>
    static private int m_initInventoryId;

    void Awake()
    {
        m_instance = this;
    }

    void Start()
    {

    }

    private  void ShowUiScreenCondition() {
        int count = 0;
       
        // Published to the shared LeaderboardCondition before the grid is built, so it knows which
        // kind of condition list is on show.
        LeaderboardCondition.Instance.screenType = type;

        switch (type)
        {
            case LeaderboardCondition.ScreenConditionType.aniformCondition:
                // One extra slot holds the all-aniforms entry at index 0; for example, 3
                // characters give 4 items.
                count = MonsterMgr.Instance.charactersCount+1;
                ShowAniformConditionItem(count);
                break;
            case LeaderboardCondition.ScreenConditionType.otherCondition:
                LeaderboardCondition.QualityCfg[] otherConditionCfg = LeaderboardCondition.Instance.GetOtherButtonNameCfg();
                ShowOtherConditionItem(otherConditionCfg);
                break;
            // Any other type builds an empty grid, since count is still 0.
            default:
                ShowAniformConditionItem(count);
                break;
        }
    }

    //singleton  
    private static UIScreenCondition m_instance;
    public static UIScreenCondition Instance
    {
        get
        {
            return m_instance;
        }
    }

    public static bool isShown = false;


    public static void Enter(int inventoryId)
    {
        m_initInventoryId = inventoryId;
    }

    void OnEnable()
    {
        currentConditionDialog = gameObject;
        isShown = true;

        ShowUiScreenCondition();

        AddEventListeners();
        TUIScreenMgr.Instance.CurrentFocusMgr.Clear();

        LocateAt(m_initInventoryId);
        Refresh();
    }

    private UILeaderboardItem LocateAt(int inventoryId)
    {

        UILeaderboardItem result = m_uiInventories.LocateAtLeaderboard(inventoryId, 0, 0, 0);

        return result;
    }

    void OnDisable()
    {
        isShown = false;

        RemoveEventListeners();

        CleanDatas();

    }

    private void CleanDatas()
    {
        m_initInventoryId = 0;
    }

    private void AddEventListeners()
    {
        m_uiInventories.OnItemSelected += OnItemSelected;
    }

    private void RemoveEventListeners()
    {
        m_uiInventories.OnItemSelected -= OnItemSelected;
    }

    public void Refresh()
    {
        m_uiInventories.Refresh();
    }

    /// <summary>
    /// Non-leaderboard items and a missing detail panel are ignored, and an item with no stacked
    /// inventory hides the panel instead of showing it.
    /// </summary>
    void OnItemSelected(TUIItem prevItem, TUIItem curItem)
    { 
        UILeaderboardItem uiItem = curItem as UILeaderboardItem;
        if (uiItem == null)
        {

            return;
        }

        if (m_uiDetail == null)
        {

            return;
        }

        if (!uiItem.HasInventory())
        {
            m_uiDetail.Hide();
            return;
        }

        m_uiDetail.Show(uiItem.Inventory);
    }
    static private GameObject currentConditionDialog;

    
    /// <summary>
    /// show Aniform condition
    /// </summary>
    /// <param name="count"></param>
    public void ShowAniformConditionItem(int count)
    {
        m_uiInventories.Init(count);
        LocateAt(m_initInventoryId);

        UILeaderboardItem item = new UILeaderboardItem();

        //all aniform button
        for (int i = 0; i < count; i++)
        {
            // Items are found by generated name, so the grid needs a child named item_000 and
            // upward for each index.
            item = m_uiGrid.transform.FindChild(GetName(i)).gameObject.GetComponent<UILeaderboardItem>();
            
            if (i == 0)
            {
                item.m_uiConditionName.text = Localization.Localize("LB_All_Aniform");
                item.m_uiIcon.spriteName = ALL_ICON;
            }
            else
            {
                // Index i shifts down by one because item_000 is the all entry, so item_001 shows
                // condition entry 0.
                item.m_uiConditionName.text = LeaderboardCondition.Instance.GetAniformButtonName(i-1);
                item.m_uiIcon.spriteName = LeaderboardCondition.Instance.GetAniformButtonIcon(i-1);
            }
        }
        Refresh();

        //last button hide
        if (!IsEven(count))
        {
            // With an odd count, the slot one past the last filled index is deactivated; for
            // example, count 5 hides item_005.
            item = m_uiGrid.transform.FindChild(GetName(count)).gameObject.GetComponent<UILeaderboardItem>();
            NGUITools.SetActive(item.transform.gameObject, false);
        }
    }

    private bool IsEven(int i)
    {
        if (i % 2 == 0)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// show other condition
    /// </summary>
    /// <param name="cfg"></param>
    public void ShowOtherConditionItem(LeaderboardCondition.QualityCfg[] cfg)
    {
        int count = cfg.Length;
        m_uiInventories.Init(count);
        LocateAt(m_initInventoryId);

        UILeaderboardItem item = new UILeaderboardItem();

        for (int i = 0; i < count; i++)
        {
            item = m_uiGrid.transform.FindChild(GetName(i)).gameObject.GetComponent<UILeaderboardItem>();
            item.m_uiConditionName.text = Localization.Localize(cfg[i].condition);
            // Other conditions carry no icon, so the icon sprite is turned off.
            item.m_uiIcon.enabled = false;
        }
        Refresh();

        //last button hide
        if (!IsEven(count))
        {
            item = m_uiGrid.transform.FindChild(GetName(count)).gameObject.GetComponent<UILeaderboardItem>();
            NGUITools.SetActive(item.transform.gameObject, false);
        }
    }

    private string GetName(int i)
    {
        // Pads to three digits, so 7 gives item_007, while 1000 and above print in full.
        string value = "item_" + i.ToString("000");
        return value;
    }

    public UIGrid m_uiGrid;

    //button's icon placeholder
    private const string ALL_ICON ="monster_icon_00_00";

        
    /// <summary>
    /// close  screen
    /// </summary>
    public void CloseScreenCondition()
    {
        // The screen is closed from DisappearCallBack, which is handed to the effect along with
        // the dialog recorded in OnEnable.
        DialogPopEffect.Instnce.DisappearEffect(currentConditionDialog, DisappearCallBack);
    }

    private void DisappearCallBack()
    {
       
        TUIScreenMgr.Instance.CloseCurrentScreen(false, null);
    }
}
