using UnityEngine;

/// <summary>
/// The in-fight hint that DialogTutorial shows, one per defence or attack lesson.
/// </summary>
public enum TutorialDialogType
{
	None,
	AttackDialog,
	BlockDialog,
	DodgeDialog,
	DeflectDialog
}
