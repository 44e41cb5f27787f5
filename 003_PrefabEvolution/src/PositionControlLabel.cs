/*
 * Shown only during a tutorial on non-touch controllers. Each frame it recentres itself by moving
 * left by half the distance between firstLabe and lastLabel, so labels at x 0 and 200 put it at x
 * -100.
 */
using UnityEngine;

public class PositionControlLabel : MonoBehaviour
{
	
	public Transform firstLabe;
	public Transform lastLabel;
	
	void Start () 
	{
	
	}
	
	void OnEnable()
	{
		if(!TutorialConller.Instance.tutorialing||Devices.ControllerType ==Devices.ControllerTypes.TouchScreen)
		{
			NGUITools.SetActive(this.gameObject,false);
		}else{
			NGUITools.SetActive(this.gameObject,true);
		}
	}
	
	void Update () 
	{
		PositionLabel();
	}
	
	void PositionLabel()
	{
		float firstX = firstLabe.localPosition.x;
		float lastX = lastLabel.localPosition.x;
		
		float local = lastX - firstX;
		
		this.transform.localPosition = new Vector3(-local/2.0f,0,0);
	}
}
