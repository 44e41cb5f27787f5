/*
 * Shows a timed message on the first child's UILabel from a comma-separated string of time, scale,
 * colour index and text, so "2, 40, 0, Message" shows the text at scale 40 in colorArrys[0] for 2
 * seconds.
 */
using System;
using UnityEngine;

public class RemindMessage : MonoBehaviour {
	Transform childTransform;
	GameObject childObj;
	UILabel lable;
	public Color[] colorArrys;
	
	void Start()
	{
		// Without a child the label stays unset, and SetMessage and HidMessage then do nothing.
		if( transform.childCount > 0 )
		{
			childTransform = transform.GetChild(0);
			childObj = childTransform.gameObject;
			lable = childTransform.GetComponent<UILabel>();
		}
	}
	
	void Show(string parametersStr)
	{
		if (string.IsNullOrEmpty(parametersStr))
		{
			CLog.LogWarning("Show message parameter needed!");
			return;
		}
		
		string[] parameters = parametersStr.Split(',');
		
		// Exactly four fields are required, so the message text itself cannot contain a comma.
		if (parameters == null || parameters.Length != 4)
		{
			CLog.LogWarning("Wrong shake parameter format: " + parametersStr + "\nShould be like: 2, 40, 0, Message");
			return;
		}
		
		string message;
		float time;
		float fontSize;
		int colorIndex;
		// A failed parse leaves 0, which for the colour means index 0.
		float.TryParse(parameters[0], out time);
		float.TryParse(parameters[1], out fontSize);
		int.TryParse(parameters[2], out colorIndex);
		
		message = parameters[3];
		ShowMessage( message, time, fontSize, colorIndex );
	}
	
	void ShowMessage( string message, float time, float fontSize, int colorIndex )
	{
		// fontSize is applied as the child's x and y scale rather than as a font setting.
		childTransform.localScale = new Vector3( fontSize, fontSize, 1f );
		SetMessage( message, colorIndex );
		Invoke("HidMessage",time);
	}
	
	void SetMessage(string message, int colorIndex)
	{
		if( lable )
		{
			lable.text = message;
			// An index outside colorArrys keeps the label's current colour.
			if( colorIndex >= 0 && colorIndex < colorArrys.Length )
				lable.color = colorArrys[colorIndex];
			childObj.SetActive(true);
		}
	}
	
	void HidMessage()
	{
		if( lable )
		{
			lable.text = string.Empty;
			childObj.SetActive(false);
		}
	}
}
