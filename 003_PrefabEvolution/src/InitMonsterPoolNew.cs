/*
 * Builds the list of character cards on the creation screen from the shop's filtered entries,
 * ordered by each monster's config sortIndex, and tracks which card has focus. Start clones
 * itemTemplate once per entry, fills sections in sorted order, destroys the template and hands
 * sections to InitMonsterObject.UpdateLeft. The focus methods swap each card's Focus and
 * Background children and call MonsterItem animations; they index into sections, so they depend on
 * Start having run.
 */
using com.belnera.smash.proto;
using System.Collections.Generic;
using UnityEngine;

public class InitMonsterPoolNew : MonoBehaviour
{
    public GameObject itemTemplate;
    public GameObject itemRoot;
    public UIAtlas iconAtlas;
    private static InitMonsterPoolNew s_instance;
    private UINavigableSection[] sections;
    /// <summary>
    /// Number of shop entries; ChangeFocusTo loops over this many sections.
    /// </summary>
    public int characterNums;
    /// <summary>
    /// Card last focused by MoveFocusTo. It starts at 0, so the first MoveFocusTo unfocuses card 0.
    /// </summary>
    public int oldFocusIndex;

    public static InitMonsterPoolNew Instance
    {
        get
        {
            return s_instance;
        }
    }

    private void Awake()
    {
        s_instance = this;
    }
    bool m_isStart = false;
    void Start()
    {
        List<AniformShopEntry> shopWarrior = AniformShopMgr.Instance.FilterShopAniform();
        // Returning here leaves m_isStart false, so OnEnable never resets focus.
        if (shopWarrior == null)
            return;

        characterNums = shopWarrior.Count;
        // The paging buttons appear only when there are more than three cards.
        if (characterNums <= 3)
        {
            buttonNext.SetActive(false);
            buttonPrevious.SetActive(false);
        }
        else
        {
            buttonNext.SetActive(true);
            buttonPrevious.SetActive(true);
        }
        sections = new UINavigableSection[characterNums];
        MonsterMgr monsterMgr = MonsterMgr.Instance;
        var sortIndex2Monster = new Dictionary<int, AniformShopEntry>();
        var sortIndexList = new List<int>();
        for (int i = 0; i < characterNums; ++i)
        {
            var aniformItem = shopWarrior[i];
            CharacterCfgEntry entry = monsterMgr.GetCfg(aniformItem.monsterTypeIndex);
            // Dictionary.Add throws on a repeated key, so every shop monster needs a distinct
            // sortIndex.
            sortIndex2Monster.Add(entry.sortIndex, aniformItem);
            sortIndexList.Add(entry.sortIndex);
        }

        // Ascending order: sortIndexes 7, 2, 5 become 2, 5, 7, so the monster with sortIndex 2
        // becomes card 0 and gets the initial focus.
        sortIndexList.Sort(SortBySortIndex);
        for (int i = 0; i < sortIndexList.Count; i++)
        {
            var sortIndex = sortIndexList[i];
            var aniformItem = sortIndex2Monster[sortIndex];
            CreateObject(i, aniformItem.monsterTypeIndex, aniformItem.skin);
        }

        // All clones exist by now, so this removes only the template object itself.
        Destroy(itemTemplate);
        itemRoot.GetComponent<UIGrid>().Reposition();
        InitMonsterObject.Instance.UpdateLeft(sections);
        m_isStart = true;
    }

    private int SortBySortIndex(int a, int b)
    {
        return a == b ? 0 : a > b ? 1 : -1;
    }

    void OnEnable()
    {
        if (m_isStart)
        {
            // On later activations, focus goes back to the first card.
            TUIScreenMgr.Instance.CurrentNaviMgr.sectionGroups[0].SetFocusIndex(0);
        }
    }

    /// <summary>
    /// index is the card's sorted position and becomes both its name suffix and its slot in
    /// sections; characterId is the monster type index.
    /// </summary>
    private void CreateObject(int index, int characterId, int skin)
    {
        Transform parent = itemRoot.transform;
        GameObject gameObject = GameObject.Instantiate(itemTemplate) as GameObject;
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(characterId);
        if (gameObject == null) return;
        Texture cardTexture = ResourceMgr.Load("previews", cfg.GetCard(skin),typeof(Texture)) as Texture;
        // A missing card texture only logs a warning, and the card keeps the template's texture.
        if (cardTexture == null) Debug.LogWarning(string.Format("Card texture missing for monster {0}", characterId));
        // For example, index 3 gives Monster_003.
        gameObject.name = string.Format("Monster_{0}", index.ToString("000"));
        Transform transform = gameObject.transform;
        // Assigning transform.parent keeps the world scale, so the local scale is saved here and
        // restored after reparenting.
        Vector3 scale = transform.localScale;
        transform.parent = parent;
        transform.localScale = scale;
        transform.localPosition = Vector3.zero;
        Transform card = transform.FindChild("Icon").FindChild("Card");
        UITexture texture = card.GetComponent<UITexture>();
        if (cardTexture != null) texture.mainTexture = cardTexture;
        UINavigableSection section = transform.GetComponent<UINavigableSection>();
        sections[index] = section;
        MonsterItem item = gameObject.GetComponent<MonsterItem>();
        item.index = characterId;
        item.skin = skin;
        item.itemIndex = index;
        gameObject.SetActive(true);
        // Only the first card calls InitFocus.
        if (index == 0)
        {
            item.InitFocus();
        }
    }
    public GameObject buttonNext, buttonPrevious;
    /// <summary>
    /// Shows Focus on the card at index and Background on every other card, resetting each of
    /// those. An index outside 0..characterNums-1 leaves every card unfocused.
    /// </summary>
    public void ChangeFocusTo(int index)
    {
        for (int i = 0; i < characterNums; i++)
        {
            if (i == index)
            {
                sections[i].transform.FindChild("Background").gameObject.SetActive(false);
                sections[i].transform.FindChild("Focus").gameObject.SetActive(true);
            }
            else
            {
                sections[i].transform.FindChild("Focus").gameObject.SetActive(false);
                sections[i].transform.FindChild("Background").gameObject.SetActive(true);
                sections[i].transform.GetComponent<MonsterItem>().ResetItem();
            }
        }
    }

    /// <summary>
    /// Unlike ChangeFocusTo, this touches only the previous and the new card, plays the focus
    /// animation and records the new index.
    /// </summary>
    public void MoveFocusTo(int index)
    {
       
        UnFocusTo(oldFocusIndex);
        Transform ts = sections[index].transform;
        ts.FindChild("Background").gameObject.SetActive(false);
        ts.FindChild("Focus").gameObject.SetActive(true);
        ts.GetComponent<MonsterItem>().FocusAnimation();
         oldFocusIndex = index;
    }

    public void UnFocusTo(int index)
    {
        Transform ts = sections[index].transform;
        ts.FindChild("Focus").gameObject.SetActive(false);
        ts.FindChild("Background").gameObject.SetActive(true);
        ts.GetComponent<MonsterItem>().ResetItem();
    }
}
