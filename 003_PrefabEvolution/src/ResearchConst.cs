// 연구 화면에서 사용하는 상수값들을 정의해놓은 클래스.
public static class ResearchConst
{
    private static int m_maxResearchingItemCount = 1;

    // 생각해보닌 UI에서만 사용하므로 Const가 아니라 다른 곳에서 정의해주는게 좋을것같긴한데, 그것은 지엽적인 문제일 뿐이라 그냥 여기서 정의하겠다.
    public static string COLOR_ITEM_SELECTED
    {
        get { return Localization.Localize("Color_Research_Item_Selected"); }
    }
    public static string COLOR_ITEM_UNLOCKED
    {
        get { return Localization.Localize("Color_Research_Item_Unlocked"); }
    }
    public static string COLOR_ITEM_LOCKED
    {
        get { return Localization.Localize("Color_Research_Item_Locked"); }
    }

    // 연구 종류.
    // 배열의 index(logic 데이터 관리, InventorySet)로도 사용됨.
    public enum Research
    {
        Specials = 0,
        Combos = 1,
        Genes = 2,
        Sequences = 3,
        Invalid = -1
    }


    public const int SECTION_GROUP_RESEARCH = 0;
    public const int SECTION_SPECIALS = 0;
    public const int SECTION_COMBOS = 1;
    public const int SECTION_GENES = 2;

    public const int SUBJECT_INDEX_SPECIALS = 0;
    public const int SUBJECT_INDEX_COMBOS = 1;
    // -------

    public const int SECTION_GROUP_COMPONENTS = 0;
    public const int SECTION_GROUP_BOOSTS = 1; 

    public const int SUBJECT_INDEX_COMPONENTS = 0;
    public const int SUBJECT_INDEX_BOOSTS = 1;

    public const int SECTION_GROUP_INVENTORIES = 0;
    public const int SECTION_GROUP_GOODS = 0;

    // -------------

    public const string ICON_UNKNOWN = "buff_unknown";
    public const float ENABLE_ALPHA = 1.0f;
    public const float DISABLE_ALPHA = 0.5f;
    public const float HIDDEN_ALPHA = 0.0f;
    public const float DISABLE_ResearchCondition_ALPHA = 0.8f; // 연구 조건 컴포넌트의 비활성시 알파값
    public const float INTERVAL_REFRESH_TIME = 0.5f;

    public static int MaxResearchingItemCount
    {
        get { return m_maxResearchingItemCount; }
        set { m_maxResearchingItemCount = value; }
    }
}
