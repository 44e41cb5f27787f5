/*
 * Writes a number into a label and shows the object only for positive values. When disableWhenShow
 * is set, disabling the component also deactivates its GameObject.
 */
using UnityEngine;

public class UIFloatNumber : MonoBehaviour
{
    public UILabel label;
	public bool disableWhenShow  =true;
    public void Set(int number)
    {
        label.text = number + string.Empty;
        if (number > 0)
        {
            this.gameObject.SetActive(true);
        }
        else
        { 
            this.gameObject.SetActive(false);
        }
    }
	
	private void OnDisable()
    {
        if (disableWhenShow)
        {
		  gameObject.SetActive(false);
        }
    }
}
