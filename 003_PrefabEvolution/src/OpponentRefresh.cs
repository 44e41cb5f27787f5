/*
 * Static flags: isOpponentListScreen follows this component's enabled state; OpponentList.Rebuild
 * reads and resets canRefresh.
 */
using UnityEngine;
using static UIObjects;

public class OpponentRefresh : MonoBehaviour 
{
	public static bool isOpponentListScreen;

	void Start () 
	{
	
	}

	void Update () 
	{
		
	}

	void OnEnable()
	{
		isOpponentListScreen = true;
	}

	void OnDisable()
	{
		isOpponentListScreen = false;
	}

    public static bool canRefresh = true;
}
