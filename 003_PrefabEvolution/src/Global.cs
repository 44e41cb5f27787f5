using UnityEngine;

/// <summary>
/// The scene's shared objects, set in the inspector: the main UIs, the scenery, effects and lights
/// the debug menu can hide, the FPS indicator and the current loading indicator.
/// </summary>
public class Global : MonoBehaviour
{
    public UILoadingIndicator loadingIndicator;
    public GameObject[] mainUIs;
    public GameObject[] scenes;
    public GameObject[] effects;
    public GameObject[] lights;
    public GameObject fpsIndicator;

    private static Global s_instance;

    public static Global Instance
    {
        get { return s_instance; }
    }

    void Awake()
    {
        s_instance = this;
    }

    public static void SetObjectsActive(GameObject[] objects, bool active)
    {
        if (objects == null)
        {
            return;
        }

        foreach (GameObject go in objects)
        {
            if (go != null)
            {
                go.SetActive(active);
            }
        }
    }
}
