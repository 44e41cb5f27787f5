using UnityEngine;

public class TutorialToSocial : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	void OnDestory()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
