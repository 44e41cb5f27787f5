/*
 * Shows all child objects for a number of seconds given as a string, then hides them through a
 * delayed Complete call; an unparsable string gives a zero delay.
 */
using UnityEngine;

public class QTEController : MonoBehaviour
{
	void Show(string parameterStr)
	{
		if (string.IsNullOrEmpty(parameterStr))
		{
			CLog.LogWarning("QTE show parameters needed! [ShowTime]");
			return;
		}
		float time = 0;
		float.TryParse(parameterStr, out time);
		
		Invoke("Complete",time);
		SetChildrenActive( true );
	}

	void Complete( )
	{
		SetChildrenActive( false );
	}

	void SetChildrenActive( bool active )
	{
		Transform parent = gameObject.transform;
		for (int i = 0; i < parent.childCount; ++i)
		{
			Transform child = parent.GetChild(i);
			child.gameObject.SetActive(active);
		}

	}
}
