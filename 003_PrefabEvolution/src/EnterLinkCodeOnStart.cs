/*
 * Gives this object NGUI selection each time it is enabled.
 */
using UnityEngine;

public class EnterLinkCodeOnStart : MonoBehaviour
{
        
    void OnEnable()
    {
        UICamera.selectedObject = gameObject;
    }
}
