/*
 * Shows a live readout of twenty buttons named button_0 to button_19 and ten input axes. Awake
 * fills every label with its idle text, Update rewrites the labels as buttons go down or up and
 * axes change, and OnGUI draws them in three boxes, with the buttons split ten per column. Each
 * input is drawn gray until its first use, after which its flag stays set and it is drawn white.
 */
using UnityEngine;

public class ShieldTest : MonoBehaviour {

	public GUIStyle style;
	private string[] buttonStr = new string[20];
	private string[] axisStr = new string[10];
	private float[] axisTemp = new float[10];
	private bool[] buttonIsEnable = new bool[20];  
	private bool[] axisIsEnable = new bool[10];
	private string spaces = "       ";
	private string buttonPrefix = "button_";
	
	// Use this for initialization
	void Awake () {
		axisStr[0] = "X axis" + spaces + "0";
		axisStr[1] = "Y axis" + spaces + "0";
		for (int i=2; i<10; i++) {
			// Indices 2 to 9 become "3th axis" to "10th axis", the same names Update reads.
			axisStr[i] = (i+1) + "th axis" + spaces + "0";
		}
		
		for (int i=0; i<20; i++) {
			buttonStr[i] = buttonPrefix + i + spaces + "false";
		}
	}
	
	// Update is called once per frame
	void Update () {
		//按钮监视
		for (int i=0; i<20; i++) {
			if(Input.GetButtonDown(buttonPrefix + i)){
				buttonStr[i] =  buttonPrefix + i + spaces + "true";
				if (!buttonIsEnable[i]) {
					buttonIsEnable[i] = true; 
				}
			}
			if(Input.GetButtonUp(buttonPrefix + i)){
				buttonStr[i] = buttonPrefix + i + spaces + "false";
			}
		}
	
		//轴监视
		for (int i=3; i<=10; i++) {
			string axisName = i + "th axis";
			// For i from 3 to 10 the index is i-1, so "3th axis" lands at index 2.
			SetAxis(axisName, i-1);
		}
		SetAxis("X axis",0);
		SetAxis("Y axis",1);
	}
	
	void SetAxis(string str, int index) {
		float temp = Input.GetAxis(str);
		// An unchanged value returns early, so the label is rebuilt only when the axis moves.
		if (temp == axisTemp[index]) {
			return;
		}
		if (!axisIsEnable[index]) {
			axisIsEnable[index] = true;
		}
		axisStr[index] = str + spaces + temp;
		axisTemp[index] = temp;
	}
	
	void OnGUI(){
		//p1按钮
		GUI.Box(new Rect(5,5,240,400), "");
		//p2按钮
		GUI.Box(new Rect(250,5,240,400), "");
		for (int i=0; i<2; i++) {
			for (int j=0; j<10; j++) {
				if (buttonIsEnable[i*10 + j]) {
					style.normal.textColor = Color.white;
				}else {
					style.normal.textColor = Color.gray;
				}
				// The index i*10+j puts button_13 (i=1, j=3) in the second box at x = 275.
				GUI.Label(new Rect(30+i*245, 30+35*j, 170, 30+40*j), buttonStr[i*10 + j], style);
			}
		}	

		//轴
		GUI.Box(new Rect(495,5,260, 400),"");
		for (int i=0; i<10; i++) {
			if (axisIsEnable[i]) {
				style.normal.textColor = Color.white;
			}else {
				style.normal.textColor = Color.gray;
			}
			GUI.Label(new Rect(520,30+35*i,170,35+40*i), axisStr[i], style);
		}	
	}
}
