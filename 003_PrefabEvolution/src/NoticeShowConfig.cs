using System.Collections.Generic;
using System;
using UnityEngine;
using static UIObjects;

/// <summary>
/// Decides whether a notice may appear now. It returns false while either busy indicator is
/// showing. Otherwise the first condition whose screen is shown decides: true only if no more
/// screens are shown than that condition allows.
/// </summary>
public class NoticeShowConfig : ScriptableObject {
    // 상태에서 보이기.
    [Serializable]
    public class Condition
    {
        public UIScreen screen;
        public int maxCountOfShownScreens = 1;
    }

    public List<Condition> conditions;



    public bool CanShow()
    {
        TUIScreenMgr manager = TUIScreenMgr.Instance;

        int countOfShownScreens = manager.CountOfShownScreens();

        if (BusyIndicator.IsShowingBlockedIndicator() || BusyIndicator.IsShowingUnblockedIndicator())
        {
            return false;
        }

        // List order matters, since the first matching shown screen ends the check either way;
        // when no listed screen is shown, the result is false.
        foreach (Condition condition in conditions)
        {
            if (manager.IsScreenShown(condition.screen))
            {
                if (countOfShownScreens <= condition.maxCountOfShownScreens)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        return false;
    }
}
