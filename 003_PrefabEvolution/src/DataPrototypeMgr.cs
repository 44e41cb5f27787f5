using System.Collections.Generic;
using System;
using UnityEngine;

// Prototype 클래스들에 대한 추상적인 틀.
public abstract class DataPrototype {
    // ------------------------

    public static int INVALID_ANIFORM_LEVEL = -1;
    // ------------------------

    protected string LOCAL_NAME_KEY_PREFIX = "NameKey_";
    protected string LOCAL_DESC_KEY_PREFIX = "DescKey_";


    // 현지화된 이름.
    public string LocalizedName()
    {
        string key = string.Empty;
        
        key = LOCAL_NAME_KEY_PREFIX + name;

        string localizedName = Localization.Localize(key);

        return string.IsNullOrEmpty(localizedName) ? key : localizedName;
    }

    public string LocalizedDesc()
    {
        string key = LOCAL_DESC_KEY_PREFIX + name + "Desc";      // 연구 아이템의 Key는 끝에 "Desc"가 붙는다.

        string localizedDesc = Localization.Localize(key);

        return string.IsNullOrEmpty(localizedDesc) ? key : localizedDesc;
    }

    public string LocalizedEffectDesc()
    {
        string key = LOCAL_DESC_KEY_PREFIX + name + "Effect";      

        string localizedDesc = Localization.Localize(key);

        return string.IsNullOrEmpty(localizedDesc) ? key : localizedDesc;
    }

    private string LocalizedBaseDesc()
    {
        string key = LOCAL_DESC_KEY_PREFIX + name;

        string localizedDesc = Localization.Localize(key);

        string matchString = @"[\+-]?(\d+%?/)+(\d+%?)";

        // 결정자는 그냥 선언만 해놓기.
        System.Text.RegularExpressions.MatchEvaluator evaluator = new System.Text.RegularExpressions.MatchEvaluator(OutPutMatch);

        // 결정자를 사용.
        string replaceString = System.Text.RegularExpressions.Regex.Replace(localizedDesc, matchString, evaluator);

        return string.IsNullOrEmpty(replaceString) ? key : replaceString;
    }

    private string OutPutMatch(System.Text.RegularExpressions.Match match)
    {
        string replaceString = string.Format(Localization.Localize("Color_BaseDesc_Effect"), match.Value);

        return replaceString;
    }

    // ------------------

    // 연구 ID. CSV에서 불러올때 사용하는 Key.
    public int id;

    // DB 및 Animation에 사용되는 연구 Name.
    // ResearchName과 유사하긴하지만 다른 개념. CSV만 이름같다.
    public string name;

    // ------------------

    // 이걸 배열로 두지 않은 이유는 최대 레벨이 몇이 될지 알 수 없기 때문.(CSV로 최대 레벨을 정할 수 있도록 하고싶음.)
    // 이 연구를 통해 습득할 수 있는 능력들. 해당 연구를 진행함에 따라 결정됨.
    protected List<DataLevelPrototype> levelPrototypes;

    // -------------

    // 기본 레벨은 항상 1.
    public int GetMaxLevel()
    {
        return levelPrototypes.Count;
    }

    /// <summary>
    /// 지정된 레벨이 유효하면 true, 유효하지 않으면 false.
    /// </summary>
    protected bool CheckLevel(int level)
    {
        if (level < 1 || level > GetMaxLevel())
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 0 based의 index를 구한다.
    /// </summary>
    protected int LevelToIndex(int level)
    {
        int index = level - 1;
        return index;
    }

    /// <summary>
    /// 레벨에 따른 prototype을 반환해준다.
    /// </summary>
    public DataLevelPrototype GetLevelPrototype(int level)
    {
        level = Mathf.Clamp(level, 1, GetMaxLevel());
        int index = LevelToIndex(level);

        return levelPrototypes[index];
    }

    // ------------------

    // 레벨에 따른 능력 리턴함수.
    public abstract object GetAbility(int level);


    public void Add(DataLevelPrototype levelPrototype)
    {
        if (levelPrototype == null)
        {
            CLog.LogWarning("levelPrototype is null!");
            return;
        }
        levelPrototypes.Add(levelPrototype);
    }
}



// 레벨을 기반으로 하는 기획 데이터를 정의해야해서 만들어놓은 클래스.
public class DataLevelPrototype {

    // 연구
    public ResearchPrototype research;

    public DataLevelPrototype()
    {
    }
}
