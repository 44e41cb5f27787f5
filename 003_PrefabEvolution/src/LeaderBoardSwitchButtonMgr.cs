/*
 * Keeps one leaderboard tab active at a time. buttonItems and relatedGameObjects are paired by
 * array position, while a tab is matched by each item's index field. Tab changes come from the
 * section group's aboutToChangeSection event, from buttons calling SwitchButton, and from Start.
 * Start opens tab 0 when the loaded friend list has entries and tab 1 otherwise.
 */
using UnityEngine;

public class LeaderBoardSwitchButtonMgr : MonoBehaviour
{
    static LeaderBoardSwitchButtonMgr s_instance;
    public LeaderBoardSwitchButtonItem[] buttonItems;
    public GameObject[] relatedGameObjects;
    public UILocalize[] headLabels;
    public UINavigableSectionGroup navigableSectionGroup;
    public int currentIndex = -1;

    private void Awake()
    {
        if(navigableSectionGroup!=null)
        {
            // Changing sections through navigation switches to the tab with the same number.
            navigableSectionGroup.aboutToChangeSection +=OnSelectedSectioChanged;
        }
    }

    private void OnSelectedSectioChanged(int fromSection,int toSection)
    {
        SwitchButton(toSection);
    }

    private void OnEnable()
    {
        s_instance = this;
    }

    void Start()
    {
        FriendListInfo[] friends = OpponentMgr.Instance.LoadFriendList();
        UINavigableSectionGroup navigableSection = navigableSectionGroup.gameObject.GetComponent<UINavigableSectionGroup>();
        // A null or empty friend list opens tab 1. The section group index is set to match the
        // chosen tab.
        if (friends!=null && friends.Length>0 )
        {
            SwitchButton(0);
            navigableSection.currentSectionIndex = 0;
        }
        else
        {
            SwitchButton(1);
            navigableSection.currentSectionIndex = 1;
        }
    }

    public static LeaderBoardSwitchButtonMgr Instance
    {
        get
        {
            return s_instance;
        }
    }

    /// <summary>
    /// Repeating the current index does nothing. For example, with item indexes 0 and 1, switching
    /// to 1 focuses item 1 and turns on the children of relatedGameObjects[1], while those of
    /// relatedGameObjects[0] are turned off. relatedGameObjects needs at least as many entries as
    /// buttonItems.
    /// </summary>
    public void SwitchButton(int switchIndex)
    {
        if (currentIndex == switchIndex)
        {
            return;
        }

        for (int i = 0; i < buttonItems.Length; i++)
        {
            bool val = buttonItems[i].index == switchIndex;
            buttonItems[i].SetFocusSelf(val);
            NGUITools.SetActiveChildren(relatedGameObjects[i], val);
        }

        currentIndex = switchIndex;
    }

    /// <summary>
    /// Hides the first five head labels. It acts only when the first label is active, which is
    /// taken as the state of all five.
    /// </summary>
    public void HideTop()
    {
        if (headLabels[0].gameObject.activeSelf)
        {
            headLabels[0].gameObject.SetActive(false);
            headLabels[1].gameObject.SetActive(false);
            headLabels[2].gameObject.SetActive(false);
            headLabels[3].gameObject.SetActive(false);
            headLabels[4].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the same five labels again, and only when the first one is hidden.
    /// </summary>
    public void ShowTop()
    {
        if (!headLabels[0].gameObject.activeSelf)
        {
            headLabels[0].gameObject.SetActive(true);
            headLabels[1].gameObject.SetActive(true);
            headLabels[2].gameObject.SetActive(true);
            headLabels[3].gameObject.SetActive(true);
            headLabels[4].gameObject.SetActive(true);
        }
    }
}
