/*
 * Passes focus and confirm events from a navigable element on to its linked PitFightDifficulty,
 * doing nothing when none is linked.
 */
using UnityEngine;

public class PitFightFocuse:MonoBehaviour
{
    public PitFightDifficulty pitFightControl;

	public void OnFocus(bool focuse)
    {
        if (this.pitFightControl == null) return;
		pitFightControl.OnFocus(focuse);
    }

    public void OnConfirm()
    {
        if (this.pitFightControl == null) return;
        pitFightControl.OnConfirm();
    }
}
