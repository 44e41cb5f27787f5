/*
 * Writes an integer resistance value into a label as text.
 */
using UnityEngine;

public class ResistItem : MonoBehaviour
{
	
	public UILabel resistLabel;
	
	public void SetResistLabel(int val)
	{
		resistLabel.text = val + "";
	}
}
