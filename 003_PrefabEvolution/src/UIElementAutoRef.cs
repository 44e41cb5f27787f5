/*
 * Increments the ScreenFactory reference count for its screen id in Start and decrements it in
 * OnDestroy, doing nothing when no factory instance exists.
 */
using UnityEngine;

public class UIElementAutoRef : MonoBehaviour
{	
    public UIObjects.UIScreen id;

    void Start()
    {
        if (ScreenFactory.Instance != null)
        {
            ScreenFactory.Instance.IncRef(id);
        }
    }    
    
    void OnDestroy()
    {
        if (ScreenFactory.Instance != null)
        {
            ScreenFactory.Instance.DecRef(id);
        }
    }
}
