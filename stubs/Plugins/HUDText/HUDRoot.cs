// Stand-in for the NGUI HUD Text add-on's HUDRoot: marks the object that HUD entries are parented
// to, reachable through the static go.
using UnityEngine;

public class HUDRoot : MonoBehaviour
{
    public static GameObject go;

    void Awake()
    {
        go = gameObject;
    }

    void OnDestroy()
    {
        if (go == gameObject)
            go = null;
    }
}
