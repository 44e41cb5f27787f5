/*
 * Turns swipes that begin and end on one chosen object into previous or next steps on the active
 * navigation bar. While the component is enabled it replaces FingerGestures' global touch filter
 * with one that accepts every touch, and it puts the saved filter back when disabled. The swipe
 * handler looks up the NavigationBar for the current navigation-bar screen through TUIScreenMgr.
 */
using UnityEngine;

public class NavigationScreenSwipeDetector : MonoBehaviour
{
    public GameObject obj;

    // Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnEnable()
    {
        // The saved filter is static, so two enabled detectors share one slot. If a second
        // detector enables, it saves the first detector's filter over the one saved before it.
        oldGlobalTouchFilter = FingerGestures.GlobalTouchFilter;
        FingerGestures.GlobalTouchFilter = FingerGesturesGlobalFilter;
    }

    void OnDisable()
    {
        FingerGestures.GlobalTouchFilter = oldGlobalTouchFilter;
    }

    //========================================================================
    static FingerGestures.GlobalTouchFilterDelegate oldGlobalTouchFilter = null;

    bool FingerGesturesGlobalFilter(int fingerIndex, Vector2 position)
    {
        return true;
    }

    //========================================================================

    void OnSwipe(SwipeGesture gesture)
    {
        // Both the start and the end of the swipe must be on obj. A swipe that only passes over
        // it, or only ends on it, is ignored apart from the log below.
        if (gesture.StartSelection == obj && gesture.Selection == obj)
        {
            CLog.Log("swipe on right obj");

            UIObjects.UIScreen navigationBarScreen = TUIScreenMgr.Instance.CurrentNavigationBarScreen;
            
            NavigationBar navBar = TUIScreenMgr.Instance.GetNavigationBarComponent(navigationBarScreen);
            
            if (navBar == null)
            {
                return;
            }
            
            // A left swipe steps to the previous tab and a right swipe to the next tab.
            if (gesture.Direction == FingerGestures.SwipeDirection.Left)
            {
                navBar.OnPrev();
            }
            else if (gesture.Direction == FingerGestures.SwipeDirection.Right)
            {
                navBar.OnNext();
            }
        }

        CLog.Log("swipe is work! start selection is: " + gesture.StartSelection + " cur selection is: " + gesture.Selection);
    }
}
