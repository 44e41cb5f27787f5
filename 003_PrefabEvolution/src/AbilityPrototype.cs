/*
 * Asset describing one ability. It holds the ability's type, weapon, attack direction, which
 * defences apply, timing, effects, fury cost, level range, animation, visual and sound cues, and
 * AI sequence hints. Static ToString overloads flatten the nested data to text, with '#' between
 * items and ';' between fields. The To* methods rebuild that data and return null for empty text.
 * Each nested class owns a matching ToString/FromString pair, so a field order change must be made
 * on both sides.
 */
using System;
using System.Text;
using UnityEngine;
using Stateless;

public class AbilityPrototype : ScriptableObject {
    /// <summary>
    /// Sprite name used when icon is empty or when the named sprite is missing from the atlas.
    /// </summary>
    private const string DEFAULT_ICON = "combo_icon_locked";
    /// <summary>
    /// Not serialized, so it is null after the asset loads until code sets it; LocalizedName
    /// returns it as is.
    /// </summary>
    [NonSerialized]
    public string abilityName;
    public string icon;
    public AbilityType type;
    public WeaponType weaponType;
    public AttackDirection attackDirection;
    public bool blockable = false;
    public bool dodgable = false;
    public bool deflectable = false;
    public AbilityTimes time;
    public float movePowerLevel;
    public AbilityEffect[] effects;
    public int costFury;
	public AttackCategory category;
    public int minLevel;
    public int maxLevel;
    public string animation;
    public AttackVFX[] attackVFXs;
    public HitVFX[] hitVFXs;
    public AbilitySFX abilitySFX;
    public AISequenceTypeCfg attackCategoryModify;
    public AISequenceDirCfg attackDirectionModify;

    public enum AbilityType {
        Melee,
        Spell,
        Passive,
    }

    public string LocalizedName {
        get {
            return this.abilityName;
        }
    }

    public string Icon {
        get {
            return string.IsNullOrEmpty(this.icon) ? DEFAULT_ICON : this.icon;
        }
    }

    /// <summary>
    /// First tries Icon, then falls back to the default if the atlas has no sprite of that name.
    /// The default itself is not checked against the atlas.
    /// </summary>
    public void SetSpriteIcon(UISprite sprite) {
        sprite.spriteName = this.Icon;
        if (sprite.spriteName != DEFAULT_ICON && sprite.GetAtlasSprite() == null) {
            sprite.spriteName = DEFAULT_ICON;
        }
    }

    public AttackDirection DefaultDirection {
        get {
            return this.attackDirection;
        }
    }
    public int FuryCost {
        get {
            return costFury;
        }
    }

    /// <summary>
    /// Always 0 here.
    /// </summary>
    public float CoolDown {
        get {
            return 0f;
        }
    }

    /// <summary>
    /// Joins the effect descriptions with a line break between them but not after the last.
    /// Example: three effects give two line breaks. An empty array gives an empty string, and a
    /// null array throws.
    /// </summary>
    public string GetEffectDescription(Color color) {
        StringBuilder strBuilder = new StringBuilder();
        for (int i = 0;i < this.effects.Length; i++) {
            AbilityEffect effect = this.effects[i];
            strBuilder.Append(effect.GetDescription(color));
            if (i + 1 < this.effects.Length) {
                strBuilder.AppendLine();
            }
        }
        return strBuilder.ToString();
    }

    public override string ToString() {
        return string.Format("[AbilityPrototype: {0}]", base.name);
    }

    /// <summary>
    /// Builds new element objects, so later edits to either ability do not reach the other. A null
    /// source array comes back as an empty array, because the Count properties return 0 for null.
    /// </summary>
    public void CopyVFXFrom(AbilityPrototype ability) {
        int attackVFXCount = ability.AttackVFXCount;
        this.attackVFXs = new AttackVFX[attackVFXCount];
        for (int i = 0; i < attackVFXCount; i++) {
            this.attackVFXs[i] = new AttackVFX();
            this.attackVFXs[i].CopyFrom(ability.attackVFXs[i]);
        }

        int hitVFXCount = ability.HitVFXCount;
        this.hitVFXs = new HitVFX[hitVFXCount];
        for(int i = 0; i < hitVFXCount; i++) {
            this.hitVFXs[i] = new HitVFX();
            this.hitVFXs[i].CopyFrom(ability.hitVFXs[i]);
        }
    }

    [Serializable]
    public class AttackVFX {
        public string name;
        public EffectTimePoint timePoint = EffectTimePoint.OnAttackingBegin;
        public float delay;
        public float interval;
        public ComboType combo = ComboType.Adaptation;
        public bool activeCombo;

        public AttackVFX() {

        }

        public void CopyFrom(AttackVFX vfx) {
            this.name = vfx.name;
            this.timePoint = vfx.timePoint;
            this.delay = vfx.delay;
            this.interval = vfx.interval;
            this.activeCombo = vfx.activeCombo;
            this.combo = vfx.combo;
        }

        /// <summary>
        /// Writes name;timePoint;delay;interval;activeCombo;combo, the order FromString reads. A
        /// name containing ';' or '#' would shift the fields when parsed back.
        /// </summary>
        public override string ToString() {
            return name + ";" + timePoint + ";" + delay + ";" + interval + ";" + activeCombo.ToString() + ";" + combo;
        }

        /// <summary>
        /// Needs at least six fields; fewer throw IndexOutOfRangeException. activeCombo accepts the
        /// "True"/"False" text that bool.ToString writes.
        /// </summary>
        public void FromString(string vfxStr) {
            string[] vfxStrs = vfxStr.Split(new char[] { ';' });
            this.name = vfxStrs[0];
            this.timePoint = StringToEnum.StringToEffectTimePoint(vfxStrs[1]);
            this.delay = float.Parse(vfxStrs[2]);
            this.interval = float.Parse(vfxStrs[3]);
            this.activeCombo = Convert.ToBoolean(vfxStrs[4]);
            this.combo = StringToEnum.StringToComboType(vfxStrs[5]);
        }
    }

    [Serializable]
    public class HitVFX {
        public string name;

        public HitVFX() {

        }

        public void CopyFrom(HitVFX vfx) {
            this.name = vfx.name;
        }

        public override string ToString() {
            return name;
        }

        /// <summary>
        /// The whole entry becomes the name, with no splitting.
        /// </summary>
        public void FromString(string vfxStrs) {
            name = vfxStrs;
        }
    }

    [Serializable]
    public class SFXCfg {
        public string name;
        public EffectTimePoint timePoint = EffectTimePoint.OnAttackingBegin;
        public float delay;
        /// <summary>
        /// Full volume unless the data sets otherwise.
        /// </summary>
        public float volume = 1;

        /// <summary>
        /// Writes name;timePoint;delay;volume, the order FromString reads back.
        /// </summary>
        public override string ToString() {
            return name + ";" + timePoint + ";" + delay + ";" + volume;
        }

        public void FromString(string sfxStrs) {
            string[] strs = sfxStrs.Split(new char[] { ';' });
            this.name = strs[0];
            this.timePoint = StringToEnum.StringToEffectTimePoint(strs[1]);
            this.delay = float.Parse(strs[2]);
            this.volume = float.Parse(strs[3]);
        }
    }

    [Serializable]
    public class AbilitySFX {
        public SFXCfg[] configs;

        /// <summary>
        /// Each '#'-separated part becomes one config and must hold four fields. ToAbilitySfX
        /// returns null for empty text before reaching here.
        /// </summary>
        public void FromString(string abilitySFXEntry) {
            string[] sfxStrs = abilitySFXEntry.Split(new char[] { '#' });
            this.configs = new SFXCfg[sfxStrs.Length];
            for (int i = 0; i < sfxStrs.Length; i++) {
                this.configs[i] = new SFXCfg();
                this.configs[i].FromString(sfxStrs[i]);
            }
        }
    }   

    [Serializable]
    public class AISequenceTypeCfg {
        public AttackCategory weight;
        public SequenceStep step = SequenceStep.Sequence0;
    }

    [Serializable]
    public class AISequenceDirCfg {
        public AttackDirection sequence1;
        public AttackDirection sequence2;
    }

	/// <summary>
	/// Returns 0 for a null array so loops and copies need no null check.
	/// </summary>
	public int AttackVFXCount {
		get {
			if (this.attackVFXs == null) {
				return 0;
			}
			return this.attackVFXs.Length;
		}
	}

    public int HitVFXCount {
        get {
            if (this.hitVFXs == null) {
                return 0;
            }
            return this.hitVFXs.Length;
        }
    }

    /// <summary>
    /// Null times give an empty string; otherwise the result is the AbilityTimes text.
    /// </summary>
    public static String ToString(AbilityTimes time) {
        if (time == null) {
            return string.Empty;
        }
        string timeStr = time.ToString();
        if (string.IsNullOrEmpty(timeStr)) {
            return string.Empty;
        }
        return timeStr;
    }

    /// <summary>
    /// Skips null entries and entries with empty text, and puts '#' only between appended items.
    /// Example: [a, null, b] gives "a#b". The same pattern repeats in the overloads below.
    /// </summary>
    public static string ToString(AbilityEffect[] effects) {
        if (effects == null || effects.Length == 0) {
            return string.Empty;
        }
        StringBuilder effectBuilder = new StringBuilder();
        foreach (var effect in effects) {
            if (effect == null) {
                continue;
            }
            String effectStr = effect.ToString();
            if (string.IsNullOrEmpty(effectStr)) {
                continue;
            }
            if (effectBuilder.Length > 0) {
                effectBuilder.Append('#');
            }
            effectBuilder.Append(effectStr);
        }
        return effectBuilder.ToString();
    }

    public static string ToString(AttackVFX[] attackVFXs) {
        if (attackVFXs == null || attackVFXs.Length == 0) {
            return string.Empty;
        }
        StringBuilder effectBuilder = new StringBuilder();
        foreach (var effect in attackVFXs) {
            if (effect == null) {
                continue;
            }
            String effectStr = effect.ToString();
            if (string.IsNullOrEmpty(effectStr)) {
                continue;
            }
            if (effectBuilder.Length > 0) {
                effectBuilder.Append('#');
            }
            effectBuilder.Append(effectStr);
        }
        return effectBuilder.ToString();
    }

    public static string ToString(HitVFX[] hitVFXs) {
        if (hitVFXs == null || hitVFXs.Length == 0) {
            return string.Empty;
        }
        StringBuilder effectBuilder = new StringBuilder();
        foreach (var effect in hitVFXs) {
            if (effect == null) {
                continue;
            }
            String effectStr = effect.ToString();
            if (string.IsNullOrEmpty(effectStr)) {
                continue;
            }
            if (effectBuilder.Length > 0) {
                effectBuilder.Append('#');
            }
            effectBuilder.Append(effectStr);
        }
        return effectBuilder.ToString();
    }

    /// <summary>
    /// Requires configs to be non-null when abilitySFX is not null.
    /// </summary>
    public static string ToString(AbilitySFX abilitySFX) {
        if (abilitySFX == null) {
            return string.Empty;
        }
        StringBuilder effectBuilder = new StringBuilder();
        foreach (var effect in abilitySFX.configs) {
            if (effect == null) {
                continue;
            }
            String effectStr = effect.ToString();
            if (string.IsNullOrEmpty(effectStr)) {
                continue;
            }
            if (effectBuilder.Length > 0) {
                effectBuilder.Append('#');
            }
            effectBuilder.Append(effectStr);
        }
        return effectBuilder.ToString();
    }

    /// <summary>
    /// Empty text gives null; otherwise the text must hold four ';'-separated integers.
    /// </summary>
    public static AbilityTimes ToAbilityTimes(string timeEntry) {
        if (string.IsNullOrEmpty(timeEntry)) {
            return null;
        }
        String[] timeStrs = timeEntry.Split(new char[] { ';' });
        AbilityTimes time = new AbilityTimes();
        time.FromString(timeStrs);
        return time;
    }

    /// <summary>
    /// Example: "a;...#b;..." gives two elements. An empty array saved as "" comes back as null,
    /// not as an empty array.
    /// </summary>
    public static AttackVFX[] ToAttackVFX(string attackVFXEntry) {
        if (string.IsNullOrEmpty(attackVFXEntry)) {
            return null;
        }
        string[] vfxStrs = attackVFXEntry.Split(new char[] { '#' });
        AttackVFX[] vfx = new AttackVFX[vfxStrs.Length];
        for (int i = 0; i < vfxStrs.Length; i++) {
            vfx[i] = new AttackVFX();
            vfx[i].FromString(vfxStrs[i]);
        }
        return vfx;
    }

    /// <summary>
    /// Each '#'-separated part becomes one HitVFX name.
    /// </summary>
    public static HitVFX[] ToHitVfX(string hitVFXEntry) {
        if (string.IsNullOrEmpty(hitVFXEntry)) {
            return null;
        }
        string[] vfxStrs = hitVFXEntry.Split(new char[] { '#' });
        HitVFX[] vfx = new HitVFX[vfxStrs.Length];
        for (int i = 0; i < vfxStrs.Length; i++) {
            vfx[i] = new HitVFX();
            vfx[i].FromString(vfxStrs[i]);
        }
        return vfx;
    }

    /// <summary>
    /// Empty text gives null, so a missing sound entry never reaches AbilitySFX.FromString.
    /// </summary>
    public static AbilitySFX ToAbilitySfX(string abilitySFXEntry) {
        if (string.IsNullOrEmpty(abilitySFXEntry)) {
            return null;
        }
        AbilitySFX sfx = new AbilitySFX();
        sfx.FromString(abilitySFXEntry);
        return sfx;
    }
}
