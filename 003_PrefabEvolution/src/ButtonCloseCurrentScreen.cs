using UnityEngine;
using UIObjects;

public class ButtonCloseCurrentScreen : MonoBehaviour
{
    void CloseCurrentScreen()
    {
        TUIScreenMgr.Instance.CloseCurrentScreen();
    }
}
