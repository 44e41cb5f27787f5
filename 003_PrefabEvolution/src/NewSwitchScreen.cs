using UnityEngine;
using System;
using static UIObjects;

public class NewSwitchScreen : MonoBehaviour {
    public enum Direction {
        ToLeft,
        ToRight
    }

    public event Action OnMoveOutStart;
    public event Action OnMoveInStart;
    public event Action OnMoveOutFinish;
    public event Action OnMoveInFinish;

    public UIScreen screen;

    public NavigationMenuMgr menuMgr;

    /// <summary>
    /// Set by each Move call and read only within that same call to choose the side.
    /// </summary>
    private Direction m_dir = Direction.ToLeft;

    private bool IsResearhScreen(UIScreen screen)
    {
        if (screen == UIScreen.Research) return true;

        return false;
    }

    /// <summary>
    /// Places the elements at the origin before the popup, so the screen opens already at rest.
    /// </summary>
    public void LocateShow()
    {
        TUIScreenMgr.Instance.LocateElements(screen, Vector3.zero);
        TUIScreenMgr.Instance.PopUpScreen(screen, false);
    }

    public void MoveInShow(Direction dir)
    {
        m_dir = dir;

        NewSwitchScreenCfg cfg = menuMgr.switchCfg;
        int from = 0, to = 0;
        // The direction is the way the screen travels. With ToLeft it enters from rightX and
        // slides left to 0; with ToRight it enters from leftX. For example, rightX 1000 starts at
        // x=1000 and ends at x=0.
        switch(m_dir)
        {
         case(Direction.ToLeft):
            from = cfg.rightX; break;
         case(Direction.ToRight):
            from = cfg.leftX; break;
        }

        float duration = cfg.duration;
        iTween.EaseType easeType = cfg.easeType;
        float delay = cfg.delay;

        Vector3 initPos = new Vector3(from, 0, 0);
        // The elements are moved to the start x before the popup, so the screen appears at the
        // off-side position where the tween begins.
        TUIScreenMgr.Instance.LocateElements(screen, initPos);
        TUIScreenMgr.Instance.PopUpScreen(screen, true);


        if (OnMoveInStart != null) OnMoveInStart();
        // iTween waits for delay, then interpolates from→to over duration with the configured
        // easing and passes each value to TweenMoveInUpdate.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", from, 
            "to", to, 
            "time", duration, 
            "easetype", easeType,
            "onstart", "TweenMoveInStart",
            "onupdate", "TweenMoveInUpdate",
            "oncomplete", "TweenMoveInComplete",
            "delay", delay));
    }

    void TweenMoveInStart()
    {
    }
    
    void TweenMoveInUpdate(float val)
    {
        Vector3 pos = new Vector3(val, 0, 0);
        TUIScreenMgr.Instance.LocateElements(screen, pos);
    }
    
    void TweenMoveInComplete()
    {
        if (OnMoveInFinish != null) OnMoveInFinish();
        // Input is turned back on through TUIScreenMgr once the slide-in finishes.
        TUIScreenMgr.EnableOperation();
    }

    public void MoveOutShow(Direction dir)
    {
        m_dir = dir;

        NewSwitchScreenCfg cfg = menuMgr.switchCfg;
        int from = 0, to = 0;
        // This mirrors moving in. The start is always x 0; ToLeft leaves toward leftX and ToRight
        // toward rightX.
        switch(m_dir)
        {
         case(Direction.ToLeft):
            to = cfg.leftX; break;
         case(Direction.ToRight):
            to = cfg.rightX; break;
        }

        float duration = cfg.duration;
        iTween.EaseType easeType = cfg.easeType;
        float delay = cfg.delay;

        Vector3 initPos = new Vector3(from, 0, 0);
        TUIScreenMgr.Instance.LocateElements(screen, initPos);


        // Input stays off while the screen slides out.
        TUIScreenMgr.DisableOperation();
        if (OnMoveOutStart != null) OnMoveOutStart();
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 
            from, "to", to, 
            "time", duration, 
            "easetype", easeType,
            "onStart", "TweenMoveOutStart",
            "onupdate", "TweenMoveOutUpdate",
            "oncomplete", "TweenMoveOutComplete",
            "delay", delay));
    }
    
    void TweenMoveOutStart()
    {
    }
    
    void TweenMoveOutUpdate(float val)
    {
        Vector3 pos = new Vector3(val, 0, 0);
        TUIScreenMgr.Instance.LocateElements(screen, pos);
    }
    
    void TweenMoveOutComplete()
    {
        if (OnMoveOutFinish != null) OnMoveOutFinish();
        // The screen is closed only after the slide ends, so it stays visible for the whole
        // animation.
        TUIScreenMgr.Instance.CloseScreen(screen, false, null);
    }
}
