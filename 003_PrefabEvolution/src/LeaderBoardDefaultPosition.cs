/*
 * Exposes a UINavigableSection field for assignment in the inspector.
 */
using UnityEngine;

public class LeaderBoardDefaultPosition : MonoBehaviour
{
	public UINavigableSection section;
    void OnEnable()
    {
    }
}
