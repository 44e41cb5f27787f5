/*
 * Points healing at the current character on enable and forwards each press and release to the
 * healing manager.
 */
using UnityEngine;

public class ButtonRecoverHp : MonoBehaviour
{
    private void OnEnable()
    {
        HealingMgr.Instance.SetCharacterData(PlayerDataMgr.Instance.CurrentCharacterWrapper);
    }
    
    private void OnPress(bool isPressed)
    {
        HealingMgr.Instance.RecoveringHp(isPressed);
        
    }
}
