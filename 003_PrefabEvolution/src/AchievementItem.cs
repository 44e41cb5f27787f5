/*
 * One row in an achievement list. FreshInfo stores an AchievementInfo and SetUI rebuilds the row
 * in one of three layouts: in progress, reward claimable or done. On the achievement screen it
 * also fills a grid of reward icons. Clicking focuses the row and, on that screen, publishes its
 * id to AchievementScreenMgr, while OnSelectedAchievementChanged unfocuses any row whose id
 * differs. Update keeps the progress slider's width in step with the background's scale, and
 * OnConfirm and ReceiveReward ask AchievementScreenMgr to hand out the reward.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.belnera.smash.proto;


public class AchievementItem : MonoBehaviour
{

    /// <summary>
    /// Raised from OnDestroy with this item as the argument.
    /// </summary>
    public event Action<AchievementItem> onObjectDestory;

    public UISprite foreground;
    public GameObject background;
    public UISprite cup;

    public GameObject completedObjRoot;
    public GameObject rewardInfo;
    public GameObject rewardButton;

    public UILabel achevementTitle;
    public UILabel achievementDesc;

    public UISlider slider;
    public UILabel sliderLabel;

    public GameObject controlLabel;

    public GameObject prefab;

    public Transform rootNomal;
    public Transform rootCompleted;

    public UISprite focuseSprite;

    public BoxCollider itemCollider;

    public Vector3 defaultColliderSize;
    public Vector3 rewardColliderSize;

    

    //reward item name
    //就是Icon和了数量的那个东西
    private static string REWARD_ITEM_NAME = "Reward_";


    
    /// <summary>
    /// 是属于成就界面
    /// true = 是，false = 商店界面
    /// </summary>
    public bool inAchievementScreen = true;


    private AchievementInfo info;

    /// <summary>
    /// The last seen background x scale. It starts at 0, so the first Update with a non-zero scale
    /// triggers a rescale.
    /// </summary>
    private float m_scale;


    

    void OnDestroy()
    {
        if (onObjectDestory != null)
        {
            onObjectDestory(this);
        }
    }

    public void OnRefreshAchievement(AchievementInfo achievementInfo)
    {
        // info is read here, so FreshInfo must have been called before any refresh arrives.
        // Refreshes for other ids are ignored.
        if (info.GetId != achievementInfo.GetId)
            return;
        FreshInfo(achievementInfo);
    }

    public void OnSelectedAchievementChanged(int selectedId)
    {
        // The row matching the new selection keeps its current focus. Every other row is
        // unfocused.
        if (selectedId == info.GetId)
            return;
        OnFocus(false);
    }


    public void FreshInfo(AchievementInfo achievementinfo)
    {
        info = achievementinfo;
        SetUI();
    }

    void Update()
    {
        if (background.transform.localScale.x != m_scale)
        {
            m_scale = background.transform.localScale.x;
            RescaleSlider();
        }
    }

    void RescaleSlider()
    {
        if (slider != null)
        {
            Vector3 localScale = slider.transform.localScale;
            // The slider's x scale follows the background relative to 1332, so a background scale
            // of 666 gives 0.5.
            float scale = m_scale / 1332f;
            localScale.x = scale;
            slider.transform.localScale = localScale;
        }

    }

    /// <summary>
    /// 选中成就的反馈效果
    /// </summary>
    /// <param name="focuse"></param>
    private void OnFocus(bool focuse)
    {
        if (focuseSprite != null)
        {
            focuseSprite.enabled = focuse;
        }

        if (controlLabel != null)
        {
            controlLabel.SetActive(focuse);
        }

        //发出选中的通知
        if (focuse && inAchievementScreen)
        {
            // Setting SelectedID is the selection notice. Outside the achievement screen, focus
            // stays local to this row.
            AchievementScreenMgr.Instance.SelectedID = info.GetId;

        }

    }

    /// <summary>
    /// Y键的回调，即赏
    /// </summary>
    void OnConfirm()
    {
        ReceiveReward();
    }


    void OnClick()
    {
        SoundMgr.PlayClickButtonSound();
        OnFocus(true);
    }


    private void SetUI()
    {
        if (info == null)
            return;

        int numerator, denominator;
        float progress;
        AchievementState state = info.State(out numerator, out denominator, out progress);

        // Outside the achievement screen, every item is drawn as done whatever its state.
        bool done = state == AchievementState.Done || !inAchievementScreen;
        // On the achievement screen, done and getReward cannot both hold, since a state cannot be
        // both Done and ReceiveReward.
        bool getReward = state == AchievementState.ReceiveReward && inAchievementScreen;

        itemCollider.size = getReward ? rewardColliderSize : defaultColliderSize;
        // Claimable rows use the reward collider size, with its center shifted 110 units left.
        itemCollider.center = getReward ? new Vector3(-110f, 0f, 0f) : Vector3.zero;

      
        background.SetActive(!getReward);
        foreground.gameObject.SetActive(done);

        completedObjRoot.SetActive(done);

        if (rewardInfo != null)
        {
            // The reward preview shows only while the achievement is still in progress.
            rewardInfo.SetActive(!done && !getReward);

        }

        if (rewardButton != null)
        {
            rewardButton.SetActive(getReward);
        }

        // Progress and the "numerator/denominator" text, for example "3/10", are set even when the
        // next lines hide the slider.
        slider.sliderValue = progress;
        sliderLabel.text = numerator + "/" + denominator;

        bool isShowSlider = !getReward && !done && info.ShowSlider;
        slider.gameObject.SetActive(isShowSlider);
        sliderLabel.enabled = isShowSlider;

        achevementTitle.text = info.GetName;
        achievementDesc.text = info.GetDescription;

        // The cup type is shifted by one and padded to two digits. Cup type 0 gives
        // "achievement_icon_01", which is also the fallback sprite.
        int cuptype = (int)info.GetCupType + 1;
        string iconName = "achievement_icon_" + cuptype.ToString("00");
        UIUtil.SetSprite(cup, iconName, "achievement_icon_01");

        // The shop view stops here, without reward icons.
        if (!inAchievementScreen)
            return;
        Dictionary<RewardType, List<PropertyReward>> rewardDic = info.GetReward;
        if (rewardDic != null)
        {

            Transform root = getReward ? rootCompleted : rootNomal;

            // index runs across all reward types, so slots are numbered consecutively. Two rewards
            // of one type and one of another fill Reward_00 to Reward_02.
            int index = 0;
            foreach (KeyValuePair<RewardType, List<PropertyReward>> kvp in rewardDic)
            {
                foreach (PropertyReward reward in kvp.Value)
                {
                    CreatRewardObj(reward, index, root);
                    ++index;
                }

            }
            // The grid is repositioned once, after every slot has been filled.
            root.GetComponent<UIGridForBuff>().Reposition();
        }
    }

    private void CreatRewardObj(PropertyReward reward, int index, Transform root)
    {
        //物品在grid里占据的位置
        string regionName = REWARD_ITEM_NAME + index.ToString("00");
        // An existing child with the slot name is reused, so refreshing the same row does not
        // duplicate icons.
        Transform regionTransform = root.FindChild(regionName);

        GameObject itemObject = null;

        if (regionTransform != null)
        {
            //物品类拿不到，只能是拿到本体的gameobject后获得
            itemObject = regionTransform.gameObject;
        }
        else
        {
            itemObject = Instantiate(prefab) as GameObject;
            itemObject.SetActive(true);
            regionTransform = itemObject.transform;

            // New slots are parented to the chosen root and given the slot name, so the next
            // refresh finds them.
            regionTransform.parent = root;
            itemObject.name = regionName;

        }
        // Position and scale are reset for both reused and new slots before the grid lays them
        // out.
        regionTransform.localPosition = Vector3.zero;
        regionTransform.localScale = Vector3.one;

        RewardItem rewardItem = regionTransform.GetComponent<RewardItem>();
        if (rewardItem != null)
        {
            rewardItem.Set(reward);
        }
    }

    /// <summary>
    /// 领取成就奖励
    /// </summary>
    public void ReceiveReward()
    {
        // Focus is applied even when the claim below is refused.
        OnFocus(true);
        if (TUIScreenMgr.Instance.GetCurrentScreen() != UIObjects.UIScreen.ScreenAchievement)
            return;
        // The claim goes through only on the achievement screen and only while the state is
        // ReceiveReward.
        if (info.State() != AchievementState.ReceiveReward)
            return;
        else 
            AchievementScreenMgr.Instance.GetReward(info.GetId);
    }
}
