using UnityEngine;

public class UIMissionEventHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void HandleOnMissionComplete (int arg1, int arg2)
	{
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
