/*
 * A selectable item whose Refresh copies its selection state into the label's checked state and
 * the rounds object's visibility; clicking it does nothing.
 */
using static UIObjects;
using UnityEngine;

public class UIRingTo : TUIItem {
	public GameObject rounds = null;
	public LableController labelControlObj = null;
	public GeneralRingEffect ringEffect = null;
	public UIScreen atScreen;
	public UIScreen toScreen;

	protected override void DoWhenClicked () {
	}

	public override void Refresh () {
		bool isSelected = IsSelected();
		this.labelControlObj.SetChecked(isSelected);
		this.rounds.SetActive(isSelected);
	}
}
