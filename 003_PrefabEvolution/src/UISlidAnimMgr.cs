/*
 * Runs named iTween move animations on UI objects set up in the inspector, one at a time. A caller
 * picks an item by its desc; PlayMoveToAnim optionally resets and offsets the target and starts
 * the tween. When the tween ends, iTween calls OnAnimComplete on this object, which raises
 * OnAnimFinished with the name and frees the manager for the next animation.
 */
using UnityEngine;

public class UISlidAnimMgr : MonoBehaviour
{
    public const string ANIM_MOVE_X = "MoveX";

    public MoveToAnimItem[] moveToAnims;

    /// <summary>
    /// Name of the running animation, or null when idle; any play request while it is set is
    /// refused with a warning.
    /// </summary>
    private string currentAnim;
    #region singleton
    private static UISlidAnimMgr s_instance;
    public static event System.Action<string> OnAnimFinished;
    public static UISlidAnimMgr Instance { get { return s_instance; } }
    public void Awake() { s_instance = this; }
    #endregion

    public bool PlayAnim(string name)
    {
        return PlayMoveToAnim(GetAnimItem(name));
    }

    public bool PlayAnim(string name, float x)
    {
        return PlayMoveToAnim(GetAnimItem(name), x);
    }

    /// <summary>
    /// Returns the first item whose desc matches, or null, which makes PlayMoveToAnim log an error
    /// and return false.
    /// </summary>
    public MoveToAnimItem GetAnimItem(string name)
    {
        foreach (var item in moveToAnims)
        {
            if (item.desc == name)
            {
                return item;
            }
        }
        return null;
    }

    public bool PlayMoveToAnim(MoveToAnimItem item, float x = 0)
    {
        if (item == null)
        {
            CLog.LogError("[UIMissionAnimMgr] MoveToAnimItem is null ");
            return false;
        }
        if (item.useStartPos && item.target != null)
        {
            item.target.transform.localPosition = item.startPos;
        }
        if (item.target == null)
        {
            CLog.LogError("[UIMissionAnimMgr] Anim target is null");
            return false;
        }
        // A nonzero x overwrites the item's stored target with the current position shifted by x,
        // so position (10,0,0) with x 50 gives (60,0,0), and that target stays in the item for
        // later plays; x of 0 keeps the configured target.
        if (x != 0)
        {
            var v = item.target.transform.localPosition;
            item.moveTargetPosition = new Vector3(v.x + x, v.y, v.z);
        }
        if (currentAnim != null)
        {
            CLog.LogWarning("[UIMissionAnimMgr] Anim already played " + currentAnim);
            return false;
        }
        currentAnim = item.desc;
        // The oncomplete value is a method name resolved on this gameObject, so renaming
        // OnAnimComplete would stop completion and leave currentAnim set.
        iTween.MoveTo(item.target, iTween.Hash("position", item.moveTargetPosition,
                                               "islocal", item.isLocal,
                                               "time", item.moveTime,
                                               "delay", item.delayTime,
                                               "easetype", item.easeType,
                                               "oncomplete", "OnAnimComplete",
                                               "oncompletetarget", this.gameObject));
        return true;
    }

    private void OnAnimComplete()
    {
        if (OnAnimFinished != null)
        {
            OnAnimFinished(currentAnim);
        }
        currentAnim = null;
    }


    [System.Serializable]
    public class MoveToAnimItem
    {
        public string desc;
        public GameObject target;            // the object to perform MoveTo
        public Vector3 moveTargetPosition;
        public float moveTime;
        public float delayTime = 0;
        public iTween.EaseType easeType;
        public bool useStartPos = false;
        public Vector3 startPos;
        public bool isLocal = true;
    }
}
