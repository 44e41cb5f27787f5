/*
 * Shows one achievement row: the checkbox mirrors done, and the message label turns color when
 * done and white otherwise.
 */
using UnityEngine;

public class JockeyAchievementItem : MonoBehaviour {
	
	public UICheckbox checkBox;
	public UILabel achevementLabel;
    public Color color;

	public void SetInfo( string message, bool done )
	{
		if( checkBox != null )
		{
            checkBox.isChecked = done;
		}
		
		if( achevementLabel != null )
		{
			achevementLabel.text = message;
			achevementLabel.color = done ? color : Color.white;
		}
	}
}
