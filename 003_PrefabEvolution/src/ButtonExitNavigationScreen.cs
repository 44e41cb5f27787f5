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
        
        TUIScreenMgr.Instance.SwitchScreen(toScreen, true);
    }
}
