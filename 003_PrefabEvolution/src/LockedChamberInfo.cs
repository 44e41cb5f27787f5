/*
 * Fills the labels that describe a locked chamber from a JockeyEntry: the required jockey level
 * through a localized format string, and the crystal cost followed by a localized suffix. Enabling
 * refreshes the optional money display.
 */
using UnityEngine;

public class LockedChamberInfo : MonoBehaviour {
    public UILabel crystalNumber;
    public UILabel requireJockeyLevel;
    public UIMoneys uiMoney;

	void OnEnable () {
        if (uiMoney != null)
        {
            uiMoney.Refresh();
        }
	}

    public void ShowLockedChamberInfo(JockeyEntry entry, int index)
    {       
        //显示想要达到的等级
        requireJockeyLevel.text = string.Format(Localization.Localize("MyLab_UnlockRequire"), entry.jockeyLevel);
        crystalNumber.text = entry.cost.ToString() + " " + Localization.Localize("MyLab_ChamberUnlock");
    }

}
