using UnityEngine;

public class AnimButtonChangePosition : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{		
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnClick()
	{
		AnimMgr.GetInstance().SwitchPosition();
	}
}
