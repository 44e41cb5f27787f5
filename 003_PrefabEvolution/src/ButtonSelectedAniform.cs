/*
 * Selects an aniform for the current chamber through the character panel.
 */
using UnityEngine;

public class ButtonSelectedAniform : MonoBehaviour {

	void OnClick () {

       CharacterInfoPanel.Instance.SelectAniformForCurrentChamber();
	}
}
