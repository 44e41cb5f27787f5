using UnityEngine;
using static UIObjects;

public class ButtonExitNavigationScreen : MonoBehaviour
{
    public UIScreen toScreen;
    
    // Use this for initialization
    void Start()
    {
    
    }
    
    public void BackToParent()
    {
        if (ClientStateMachine.Instance.CurrentState != ClientStateMachine.State.Idle)
            return;
        
        if(!enabled)
            return;
        
        if(toScreen == UIScreen.OpponentSelection && PlayerDataMgr.Instance.CurrentCharacterWrapper == null)
        {
            MessageBox.Show( Localization.Localize("MainMenu_NullCurrentCharacterMessage") );
            return;
        }
        
        // The bar's screen is the one left, even under a pop-up that came over it (an achievement).
        TUIScreenMgr.Instance.MoveScreenToTop(TUIScreenMgr.Instance.GetNavigationBarCurItemScreen(TUIScreenMgr.Instance.CurrentNavigationBarScreen));
        TUIScreenMgr.Instance.SwitchScreen(toScreen, true);
    }
}
