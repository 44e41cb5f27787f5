/*
 * Unlocks a chamber through the character info panel.
 */
using UnityEngine;

public class ButtonUnlockedChamber : MonoBehaviour
{
	private void UnlockChamber()
	{
		CharacterInfoPanel.Instance.UnlockedChamber();
	}
}
