/*
 * Defines a buff as a ScriptableObject asset loaded from the "buffs" resources. It holds timing,
 * stacking, tint, extra value, effect lists for entry, exit, interval and fight events, and damage
 * filters. BuffInstance reads these fields at runtime. The static ToString helpers flatten effect,
 * event and filter arrays into delimited text. The file-name helpers turn prototype arrays into
 * asset-name strings and back through BuffMgr.GetPrototype.
 */
using System.Text;
using UnityEngine;
using System.Collections.Generic;

public class BuffPrototype : ScriptableObject
{
    /// <summary>
    /// BuffInstance treats only this exact value as never expiring and never capping interval
    /// ticks.
    /// </summary>
    public const float DURATION_FOREVER = -1.0f;

    // Buff基础属性
    public string buffName; // 名称
    public string icon; // 图标
    /// <summary>
    /// Static and shared by every asset; the default colour means no tint component is added.
    /// </summary>
    public static Color DEFAULT_COLOR = Color.white; // 缺省染色
    public Color color = DEFAULT_COLOR; // buff染色
    public float duration; // 持续时间（<0持续到战斗结束，=0无效果，>0减时）
    /// <summary>
    /// Zero disables interval ticks.
    /// </summary>
    [Range(0, 3600)]
    public float interval; // 间隔时间（取整间隔回调，比如：3=9/3, 3+'=12/3）
    /// <summary>
    /// Zero or less disables stacking, so each application creates a separate instance.
    /// </summary>
    [Range(0, 99)]
    public int stackMax; // 最大堆叠层数
    /// <summary>
    /// Starting pool for ExtValue damage filters; BuffInstance copies it on creation and on every
    /// stack.
    /// </summary>
    public int extValue; // 额外值

    // Buff效果
    public AbilityEffect[] effectsEntry;
    public AbilityEffect[] effectsExit;
    public AbilityEffect[] effectsInterval;

    // Buff事件效果
    public enum EventType
    {
        None = 0,
        BeHit,
        Hit,
        CounterAttack,
        FightWin,
        FightLose,
        Block,
        Dodge,
        BeDeflected,
        BeExhaustedDeflected,
        Combo,
    }

    // Buff事件效果
    [System.Serializable]
    public class EventEffects
    {
        public EventType eventType;
        public AbilityEffect[] effects;
        /// <summary>
        /// Percent chance, rolled as an integer from 0 to 99; 100 always fires.
        /// </summary>
        [Range(0, 100)]
        public int chance = 100;

        public override string ToString()
        {
            // Null marks an entry that can never fire, and the array serializer skips it. Other
            // entries become eventType#chance followed by #effects when any effects serialize.
            if (eventType == EventType.None || chance == 0 || effects.Length == 0)
            {
                return null;
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(eventType + "#" + chance);

                string effectsStr = BuffPrototype.ToString(effects);
                if (!string.IsNullOrEmpty(effectsStr))
                {
                    sb.Append('#');
                    sb.Append(effectsStr);
                }

                return sb.ToString();
            }
        }
    }

    public BuffPrototype.EventEffects[] events;

    // 过滤方式
    public enum FilterType
    {
        Damage,
    }

    // 过滤方式
    public enum FilterMethod
    {
        All,
        Fixed,
        ExtValue,
    }

    // 过滤配置
    [System.Serializable]
    public class FilterCfg
    {
        public FilterType type;
        public DamageType damageType;
        public FilterMethod method;
        public int value;
        [Range(0, 100)]
        public int chance = 100;

        public override string ToString()
        {
            return type + ";" + damageType + ";" + method + ";" + chance.ToString();
        }

        /// <summary>
        /// Expects at least four ';'-separated fields and parses the fourth as an integer into
        /// value; chance is left unchanged.
        /// </summary>
        public void FromString(string filterStrs)
        {
            string[] infos = filterStrs.Split(';');
            type = StringToEnum.StringToFilterType(infos[0]);
            damageType = StringToEnum.StringToDamageType(infos[1]);
            method = StringToEnum.StringToFilterMethod(infos[2]);
            value = int.Parse(infos[3]);
        }
    }

    // 过滤器定义
    public BuffPrototype.FilterCfg[] filters;

    // 可见性
    public bool visible = true; // 玩家是否看见

    // 获得在本地化文件中对应buff名称的key
    public string LocalNameKey
    {
        // Key is "Buff_" plus buffName, for example "Buff_Poison".
        get
        {
            return "Buff_" + buffName;
        }
    }

    public string LocalizedName
    {
        get
        {
            return Localization.Localize(LocalNameKey);
        }
    }

    public override string ToString()
    {
        return string.Format("BuffPrototype[{0}]", buffName);
    }

    /// <summary>
    /// Joins the non-empty effect strings with '#' and skips null or empty entries; returns an
    /// empty string for a null or empty array.
    /// </summary>
    public static string ToString(AbilityEffect[] effects)
    {
        if (effects == null || effects.Length == 0)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();
        foreach (AbilityEffect its in effects)
        {
            if (its == null)
            {
                continue;
            }

            string str = its.ToString();
            if (string.IsNullOrEmpty(str))
            {
                continue;
            }

            if (sb.Length > 0)
            {
                sb.Append('#');
            }
            sb.Append(str);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Events are joined with '$' because each event's own text already uses '#' internally.
    /// </summary>
    public static string ToString(EventEffects[] events)
    {
        if (events == null || events.Length == 0)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();
        foreach (EventEffects ees in events)
        {
            if (ees == null)
            {
                continue;
            }

            string str = ees.ToString();
            if (string.IsNullOrEmpty(str))
            {
                continue;
            }

            if (sb.Length > 0)
            {
                sb.Append('$');
            }
            sb.Append(str);
        }

        return sb.ToString();
    }

    public static string ToString(FilterCfg[] filters)
    {
        if (filters == null || filters.Length == 0)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();
        foreach (FilterCfg f in filters)
        {
            if (f == null)
            {
                continue;
            }

            string s = f.ToString();
            if (string.IsNullOrEmpty(s))
            {
                continue;
            }

            if (sb.Length > 0)
            {
                sb.Append('#');
            }
            sb.Append(s);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Uses the asset name, not buffName, so the result can be fed back to
    /// FileNamesStringToBuffPrototypes; returns null for null or empty input.
    /// </summary>
    public static string BuffPrototypesToFileNamesString(BuffPrototype[] prototypes, char contactChar)
    {
        if (ArrayUtil.IsNullOrEmpty(prototypes))
        {
            return null;
        }

        List<string> fileNameList = new List<string>();
        foreach (BuffPrototype bp in prototypes)
        {
            if (null == bp)
            {
                continue;
            }
            fileNameList.Add(bp.name);
        }

        string[] fileNames = fileNameList.ToArray();
        string str = StringUtil.StringArrayToString(fileNames, contactChar);

        return str;
    }

    /// <summary>
    /// Names that are empty or fail to load are skipped, so the result can be shorter than the name
    /// list; returns null for a null or empty string.
    /// </summary>
    public static BuffPrototype[] FileNamesStringToBuffPrototypes(string str, char splitChar)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }

        List<BuffPrototype> bpList = new List<BuffPrototype>();
        string[] fileNames = str.Split(splitChar);
        foreach (string fn in fileNames)
        {
            if (string.IsNullOrEmpty(fn))
            {
                continue;
            }

            BuffPrototype bf = BuffMgr.Instance.GetPrototype(fn);
            if (null == bf)
            {
                continue;
            }

            bpList.Add(bf);
        }

        return bpList.ToArray();
    }
}
