/*
 * Leaves the mock fight back to the game through its manager.
 */
using UnityEngine;

public class ButtonReturnToMainMenu : MonoBehaviour
{
    void OnClick()
    {
        MockFightMgr.instance.ReturnToGame();
    }
}
