/*
 * Pops up the assigned screen through TUIScreenMgr when ScreenSelection is called.
 */
using UnityEngine;
using static UIObjects;
using com.belnera.smash.proto;

public class ButtonOpenDialog : MonoBehaviour
{

    public UIScreen screen;

    public void ScreenSelection()
    {
        TUIScreenMgr.Instance.PopUpScreen(screen, true);
    }
}
