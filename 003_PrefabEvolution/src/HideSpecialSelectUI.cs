/*
 * Closes the special selection on click, clearing its index and resuming the fight, except during
 * a tutorial.
 */
using UnityEngine;

public class HideSpecialSelectUI : MonoBehaviour
{
    void OnClick()
    {
        if (TutorialConller.Instance.tutorialing)
            return;

        SpecialSelection specialSelect = SpecialSelection.Instance;

        specialSelect.SelectionIndex = -1;
        specialSelect.HideSelection();
        FightMgr.Instance.ContinueFight();
        SoundMgr.PlayClickButtonSound();
    }
}
