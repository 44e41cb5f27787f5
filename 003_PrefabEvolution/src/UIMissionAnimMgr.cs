/*
 * Moves the mission dialog's parts in and out by tweening configured targets with iTween, and
 * coordinates closing with the screen manager and client state machine. Awake publishes the
 * instance as a static singleton. OnEnable plays the MoveIn entry and turns
 * ControllerMgr.moveClipOn off, and OnDisable turns it back on. Close plays MoveOut, announces the
 * expected duration and schedules CloseDialog. OnAnimComplete, the iTween completion callback,
 * runs CloseDialog early if that call is still pending.
 */
using System;
using UnityEngine;

public class UIMissionAnimMgr : MonoBehaviour
{
    public MoveToAnimItem[] moveToAnims;

    //动画名称常量
    public const string ANIM_MOVE_IN = "MoveIn";
    public const string ANIM_MOVE_OUT = "MoveOut";
    public const string ANIM_ITEM_MOVE_OUT = "ItemMoveOut";
    public const string ANIM_ITEM_MOVE_In = "ItemMoveIn";

    /// <summary>
    /// Holds the desc of the tween in flight. PlayMoveToAnim sets it, and OnAnimComplete reports
    /// and clears it. A non-null value when another tween starts produces a warning.
    /// </summary>
    private string currentAnim;
     
    [Serializable]
    public class MoveToAnimItem
    {
        public string desc;
        public GameObject target;
        public Vector3 moveTargetPosition;
        public float moveTime;
        public float delayTime;
        public iTween.EaseType easeType;
        //动画开始动之前位置瞬间设置到位
        public bool useStartPos;
        public Vector3 startPos;
        public bool isLocal = true;
    }
    private static UIMissionAnimMgr s_instance;
    public static UIMissionAnimMgr Instance
    {
        get
        {
            return s_instance;
        }
    }

    /// <summary>
    /// Overwrites the static reference, so the most recently awakened instance wins. Instance stays
    /// null until one has woken.
    /// </summary>
    public void Awake()
    {
        s_instance = this;
    }

    //播放动画
    public void PlayAnim(string name)
    {
        PlayMoveToAnim(GetAnimItem(name));
    }

    /// <summary>
    /// Linear search returning the first entry whose desc equals the name, or null when none does.
    /// </summary>
    public MoveToAnimItem GetAnimItem(string name)
    {
        foreach (MoveToAnimItem item in moveToAnims)
        {
            if (item.desc == name)
            {
                return item;
            }
        }
        return null;
    }

    public void PlayMoveToAnim(MoveToAnimItem item)
    {
        if (item == null)
        {
            CLog.LogError("[UIMissionAnimMgr] MoveToAnimItem is null ");
            return;
        }
        // Snapping to startPos before the tween makes the move begin from a known spot rather than
        // wherever the target was left.
        if (item.useStartPos && item.target != null)
        {
            item.target.transform.localPosition = item.startPos;
        }
       
        
        if (item.target == null)
        {
            CLog.LogError("[UIMissionAnimMgr] Anim target is null" );
            return;
        }
        // A tween already running only triggers a warning. The new tween still starts and takes
        // over currentAnim.
        if (currentAnim != null)
        {
            CLog.LogWarning("[UIMissionAnimMgr] Anim already played " + currentAnim);
        }

        currentAnim = item.desc;

        // "oncomplete" calls OnAnimComplete by name on this gameObject, so that method must keep
        // its name. "ignoretimescale" keeps the move running when the time scale is zero.
        iTween.MoveTo(item.target, 
            iTween.Hash("position", item.moveTargetPosition,
                                "islocal", item.isLocal,
                                "time", item.moveTime,
                                "delay", item.delayTime,
                                "easetype", item.easeType,
                                "oncomplete", "OnAnimComplete",
                                "oncompletetarget", gameObject,
                                "ignoretimescale",true));
    }

    void OnEnable()
    {
        PlayMoveIn();
        ControllerMgr.moveClipOn = false;
    }

    private void PlayMoveIn()
    {
        PlayAnim(ANIM_MOVE_IN);
    }

    public void Close()
    {
        // If another screen sits above the mission dialog, that screen closes here. The dialog
        // screen itself closes later in CloseDialog.
        if (TUIScreenMgr.Instance.GetCurrentScreen() != UIObjects.UIScreen.DialogMission)
        {
            TUIScreenMgr.Instance.CloseCurrentScreen();
        }

        PlayAnim(ANIM_MOVE_OUT);    
        MoveToAnimItem moveOut = GetAnimItem(ANIM_MOVE_OUT);
        if (OnMissionCloseStart != null)
        {
             // Example: with MoveOut delayTime 0.2 and moveTime 0.5, listeners receive 0.7.
             OnMissionCloseStart(moveOut.delayTime + moveOut.moveTime);
        }
        // Following the same example, CloseDialog is scheduled at 0.8 seconds. Invoke uses scaled
        // time while the tween ignores it, so under a slowed time scale OnAnimComplete performs
        // the close first.
        Invoke("CloseDialog", moveOut.delayTime + moveOut.moveTime + 0.1f);
    }

    public static event Action<float> OnMissionCloseStart;
    public static event Action<string> OnAnimFinished;
    public static event Action OnMissionCloseFinish;

    public void CloseDialog()
    {
        iTween.Stop(gameObject);
        // Checking Can before Fire means the state machine receives RequestMissionRewardEnd only
        // when its current state accepts it.
        if (ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.RequestMissionRewardEnd))
        {
            ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.RequestMissionRewardEnd);
        }

        if (TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.DialogMission)
        {
            TUIScreenMgr.Instance.CloseCurrentScreen();
        }
        if (OnMissionCloseFinish != null)
        {
            OnMissionCloseFinish();
        }

    }
	
    /// <summary>
    /// Runs after every tween, not only MoveOut. Any tween finishing while CloseDialog is still
    /// scheduled closes the dialog immediately and cancels the timer.
    /// </summary>
    void OnAnimComplete()
    {
        if (OnAnimFinished != null)
        {
            OnAnimFinished(currentAnim);
        }

        if (IsInvoking("CloseDialog"))
        {
            CloseDialog();
            CancelInvoke("CloseDialog");
        }
        
        currentAnim = null;
    }
	
    void OnDisable()
    {
        // Setting OnAnimFinished to null drops every subscriber, so listeners must subscribe again
        // after each disable. The two close events keep their subscribers.
        OnAnimFinished = null;
        ControllerMgr.moveClipOn = true;
    }
}
