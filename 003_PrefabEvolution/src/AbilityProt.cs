/*
 * Describes one effect of an ability: its target, its type, two free-text values and an optional
 * asset. GetDescription picks a localization key, either desc or "Effect_" plus the type. When a
 * translation exists, it colors the text and fills in its placeholders. ToString writes a
 * semicolon-separated form whose trailing fields depend on the effect type.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using UnityEngine;
public class AbilityEffectAction {
	public const string ACTION_CLEAR_ATTACK_QUEUE = "ClearAttackQueue";
	public static readonly string[] ACTIONS = new string[] {
        ACTION_CLEAR_ATTACK_QUEUE
	};
}

[Serializable]
public class AbilityEffect {
    public string desc;
    public AbilityEffectTarget target;
    public AbilityEffectType type;
    public string value1;
    public string value2;
    public ScriptableObject asset;

    public AbilityEffect() {

    }

    public string GetDescription(Color color) {
        string localKey = null;
        if(string.IsNullOrEmpty(this.desc)) {
            localKey = DefaultLocalKey;
        }
        else {
            localKey = this.desc;
        }
        string str = Localization.Localize(localKey);
        // Localize returning the key unchanged is treated as a missing translation. The raw key
        // then comes back with no color and no substitution.
        if(str == localKey) {
            return localKey;
        }
        return ReplaceWithValues(str, color);
    }

    private string DefaultLocalKey {
        get {
            return "Effect_" + this.type;
        }
    }

    private string ReplaceWithValues(string str, Color color) {
        StringBuilder strBuilder = new StringBuilder(str);
        string strColor = "["+ Utility.ColorToString(color) + "]";
        // The color tag goes in front so the whole text starts in that color. Any [color]
        // placeholder is later replaced with the same tag, so text can switch back to it after
        // other markup.
        strBuilder.Insert(0, strColor);

        if(!string.IsNullOrEmpty(this.value1)) {
            strBuilder.Replace("[value1]", this.value1);
        }
        if(!string.IsNullOrEmpty(this.value2)) {
            strBuilder.Replace("[value2]", this.value2);
        }
        if(this.asset != null && this.type == AbilityEffectType.AddBuff) {
            strBuilder.Replace("[asset]", (this.asset as BuffPrototype).LocalizedName);
        }
        strBuilder.Replace("[color]", strColor);
        return strBuilder.ToString();
    }

    public override string ToString() {
        // Every form starts with "target;type", and the fields after it depend on the type.
        // Example: an AddBuff effect gives "target;AddBuff;buffName", while the default case
        // appends value1 and value2.
        string effectStr = this.target + ";" + this.type;
        if(this.type == AbilityEffectType.AddBuff || this.type == AbilityEffectType.DelBuff) {
            return effectStr + ";" + (this.asset as BuffPrototype).name;
        }
        else if(this.type == AbilityEffectType.BuffExtValue) {
            return effectStr + ";" + (this.asset as BuffPrototype).name + ";" + this.SanitizeString(value1);
        }
        else if(this.type == AbilityEffectType.PlayFX || this.type == AbilityEffectType.StopFX) {
            return effectStr + ";" + this.SanitizeString(value1);
        }
        else if(this.type == AbilityEffectType.Action) {
            return effectStr + ";" + this.SanitizeString(value1);
        } 
        else {
            return effectStr + ";" + this.SanitizeString(value1) + ";" + this.SanitizeString(value2);
        }
    }

    /// <summary>
    /// Trims the value and removes carriage returns so a stored value cannot carry a line break
    /// into the text. The value must be non-null for every type that writes it.
    /// </summary>
    private string SanitizeString(string oldString) {
        return oldString.Trim().Replace("\r", string.Empty);
    }
}
