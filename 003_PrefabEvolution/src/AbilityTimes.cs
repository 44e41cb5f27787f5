/*
 * Holds the four timing phases of an ability (telling, pre-hit, post-hit and recover) as integer
 * counts. The Sec properties multiply each count by TIME_SCALE to give seconds. ToString and
 * FromString carry the same four values as semicolon-separated text in a fixed order, so the two
 * must stay in step.
 */
using System;
using System.Xml.Serialization;

[Serializable]
public class AbilityTimes : ICloneable {
    public const float TIME_SCALE = 0.001f;
    public int telling;
    public int preHit;
    public int postHit;
    public int recover;
	[NonSerialized]
    public bool useOriginal;
    [NonSerialized]
    public float scale = 1;

    public AbilityTimes() {

    }

    public int totalTime {
        get {
            return this.telling + this.preHit + this.postHit + this.recover;
        }
    }

    public float totalSec {
        get {
            // Example: 200 + 100 + 150 + 300 = 750, times 0.001 gives 0.75 seconds.
            return this.totalTime * TIME_SCALE;
        }
    }

    public float tellingSec {
        get {
            return this.telling * TIME_SCALE;
        }
    }

    public float preHitSec {
        get {
            return this.preHit * TIME_SCALE;
        }
    }

    public float postHitSec {
        get {
            return this.postHit * TIME_SCALE;
        }
    }

    public float recoverSec {
        get {
            return this.recover * TIME_SCALE;
        }
    }

    /// <summary>
    /// Only the four phases and useOriginal are copied, so the clone keeps the default scale of 1
    /// whatever this instance holds.
    /// </summary>
    public object Clone() {
        AbilityTimes tmp = new AbilityTimes();
        tmp.telling = this.telling;
        tmp.preHit = this.preHit;
        tmp.postHit = this.postHit;
        tmp.recover = this.recover;
        tmp.useOriginal = this.useOriginal;
        return tmp;
    }

    /// <summary>
    /// Each phase is truncated toward zero on its own, so the total can drop by up to one per
    /// phase. Example: 101 * 0.5 = 50.5 becomes 50. The scale field is not touched.
    /// </summary>
    public void Scale(float scale) {
        this.telling  = (int)(this.telling * scale);
        this.preHit   = (int)(this.preHit * scale);
        this.postHit  = (int)(this.postHit * scale);
        this.recover  = (int)(this.recover * scale);
    }

    public override string ToString() {
        return telling + ";" + preHit + ";" + postHit + ";" + recover;
    }

    /// <summary>
    /// Expects at least four entries in ToString order. Fewer entries throw
    /// IndexOutOfRangeException, and a non-integer entry throws FormatException.
    /// </summary>
    public void FromString(string[] timeStrs) {
        telling = int.Parse(timeStrs[0]);
        preHit = int.Parse(timeStrs[1]);
        postHit = int.Parse(timeStrs[2]);
        recover = int.Parse(timeStrs[3]);
    }
}
