/*
 * Shows or hides the target each time this component is enabled, showing it only while the current
 * character's level is at most aniformLevelUpperLimit; with a limit of 5, levels 1 to 5 show it.
 */
using UnityEngine;

public class UISlidInFightLose : MonoBehaviour
{
    public int jockeyLevelUpperLimit;
    public int aniformLevelUpperLimit;
    public bool usePlus = false;
    public GameObject target;

    void OnEnable()
    {
        if (IsShow())
        {
            target.SetActive(true);
        }
        else
        {
            target.SetActive(false);
        }
    }

    bool IsShow()
    {
        if (usePlus)
        {
            return PlayerDataMgr.Instance.CurrentCharacterWrapper.Level <= aniformLevelUpperLimit;
        }
        else
        {
            return PlayerDataMgr.Instance.CurrentCharacterWrapper.Level <= aniformLevelUpperLimit;
        }
    }
}
