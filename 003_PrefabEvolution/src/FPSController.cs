/*
 * Shows or hides the FPS display to match FPSStateCfg: Awake applies the current state, then
 * follows each change until destroyed.
 */
using UnityEngine;

public class FPSController : MonoBehaviour
{
    public GameObject fpsGameObj;
    
    void Awake()
    {
        OnFPSStateChange(FPSStateCfg.fpsState);
        FPSStateCfg.onFPSStateChange += OnFPSStateChange;
    }
    
    void OnDestroy()
    {
        FPSStateCfg.onFPSStateChange -= OnFPSStateChange;
    }
    
    void OnFPSStateChange(FPSStateCfg.FPSState state)
    {
        // States other than On and Off leave the object as it is.
        switch (state)
        {
            case FPSStateCfg.FPSState.On:
                fpsGameObj.SetActive(true);
                break;
               
            case FPSStateCfg.FPSState.Off:
                fpsGameObj.SetActive(false);
                break;

        }
    }
}
