/*
 * Restarts the mock fight through its manager when clicked.
 */
using UnityEngine;

public class ButtonReplayMockFight : MonoBehaviour
{
    private void OnClick()
    {
        MockFightMgr.instance.Replay();
    }
}
