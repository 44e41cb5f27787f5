using UnityEngine;

public class ScreenSkin : MonoBehaviour
{
	private void Start()
	{
	}
}
