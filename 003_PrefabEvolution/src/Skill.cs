/*
 * Wraps one research prototype together with a player level and a research type, and derives the
 * next level, max level, abilities and icon from that prototype. Every prototype lookup falls back
 * to 0, null or the "buff_unknown" icon when the prototype is null, so a Skill built from a
 * missing prototype still answers all its queries. The static GetIcon needs no Skill instance, and
 * SkillNodeEffect calls it directly.
 */
using UnityEngine;
using System;

public class Skill
{
    public Skill(DataPrototype prototype, com.belnera.smash.proto.ResearchType type)
    {
        m_prototype = prototype;
        m_type = type;
    }

    public DataPrototype Prototype
    {
        get
        {
            return m_prototype;
        }
    }

    public com.belnera.smash.proto.ResearchType Type
    {
        get
        {
            return m_type;
        }
    }

    public int ID
    {
        get
        {
            if (m_prototype == null)
            {
                return 0;
            }
            else
            {
                return m_prototype.id;
            }
        }
    }

    public int Level
    {
        get
        {
            return m_level;
        }
        set
        {
            m_level = value;
        }
    }

    /// <summary>
    /// Clamped to MaxLevel: level 2 with max 5 gives 3, and level 5 with max 5 gives 5, so
    /// NextAbility at the top level repeats CurAbility. Without a prototype MaxLevel is 0, so level
    /// 0 gives 0.
    /// </summary>
    public int NextLevel
    {
        get
        {
            int nextLevel = m_level + 1;
            if (nextLevel > this.MaxLevel)
            {
                nextLevel = this.MaxLevel;
            }
            return nextLevel;
        }
    }

    public int MaxLevel
    {
        get
        {
            if (m_prototype == null)
            {
                return 0;
            }
            return m_prototype.GetMaxLevel();
        }
    }

    public bool HasCurEffect()
    {
        if (Level <= 0) 
        {
            return false;
        } 
        else 
        {
            return true;
        }
    }

    /// <summary>
    /// Level 4 with max 5 gives true; level 5 with max 5 gives false.
    /// </summary>
    public bool HasNextEffect()
    {
        if (Level + 1 > MaxLevel)
        {
            return false;
        }
        else 
        {
            return true;
        }
    }

    public object CurAbility
    {
        get
        {
            return GetAbility(Level);
        }
    }

    public object NextAbility
    {
        get 
        {
            return GetAbility(NextLevel);
        }
    }

    public object GetAbility(int level)
    {
        if (m_prototype == null)
        {
            return null;
        }
        return m_prototype.GetAbility(level);
    }

    public string GetIcon(int level) 
    {
        string icon = GetIcon(m_prototype, m_type, level);
        return icon;
    }

    public static string GetIcon(DataPrototype prototype, com.belnera.smash.proto.ResearchType type, int level) 
    {
        string icon = null;
        if (prototype == null) 
        {
            return "buff_unknown";
        }

        object ability = prototype.GetAbility(level);
        if(ability == null)
        {
            return "buff_unknown";
        }

        // GENES and SPECIALS abilities are read as AbilityPrototype and COMBOS abilities as
        // ComboConfiguration. Any other type, a failed cast or an empty icon string ends at the
        // fallback below.
        if (type == com.belnera.smash.proto.ResearchType.GENES || type == com.belnera.smash.proto.ResearchType.SPECIALS)
        {
            AbilityPrototype redDotAbility = ability as AbilityPrototype;
            if (redDotAbility != null) 
            {
                icon = redDotAbility.Icon;
            } 
        }
        else if (type == com.belnera.smash.proto.ResearchType.COMBOS)
        {
            ComboConfiguration comboConfiguration = ability as ComboConfiguration;
            if (comboConfiguration != null) 
            {
                icon = comboConfiguration.iconString;
            }
        }

        if (string.IsNullOrEmpty(icon))
        {
            icon = "buff_unknown";
        }

        return icon;
    }

    private DataPrototype m_prototype;
    private int m_level;
    private com.belnera.smash.proto.ResearchType m_type;
}
