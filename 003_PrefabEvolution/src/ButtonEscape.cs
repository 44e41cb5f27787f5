using UnityEngine;

public class ButtonEscape : MonoBehaviour
{	
	public string message;
	// Update is called once per frame
	void Update ()
	{
	}
}
