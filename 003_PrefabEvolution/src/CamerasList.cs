/*
 * Fills a popup list with the names of the assigned cameras. Picking a name activates that
 * camera's object and deactivates the others. Nothing is wired up when the object has no
 * UIPopupList.
 */
using UnityEngine;
using System.Collections.Generic;

public class CamerasList : MonoBehaviour
{
    public string defaultCamera;
    public Camera[] cameras;
    
    private UIPopupList m_list;
    
    void Awake()
    {
        m_list = GetComponent<UIPopupList>();
    }
    
    // Use this for initialization
    void Start()
    {
        if (m_list != null)
        {
            RefreshCameras();
            // The handler is attached after the initial selection is set, so that selection does
            // not go through it here.
            m_list.onSelectionChange = OnSelectionChange;
        }
    }
    
    void OnSelectionChange(string item)
    {
        SelectCamera(item);
    }

    void RefreshCameras()
    {
        List<string> cameraLabels = new List<string>();
        foreach (Camera camera in cameras)
        {
            cameraLabels.Add(camera.name);
        }
        m_list.items = cameraLabels;
        // An empty default with at least one camera selects the first camera. Otherwise the
        // default name is used as given.
        m_list.selection = (string.IsNullOrEmpty(defaultCamera) && cameras.Length > 0)
            ? cameras[0].name : defaultCamera;
    }
    
    void SelectCamera(string cameraName)
    {
        if (string.IsNullOrEmpty(cameraName))
        {
            CLog.Log("there is no camera");
            return;
        }
        
        // Objects are matched by exact name. Duplicate names all activate, and an unknown name
        // leaves every camera inactive.
        for (int i = 0; i < cameras.Length; ++i)
        {
            if (cameras[i].name == cameraName)
            {
                cameras[i].gameObject.SetActive(true);
            }
            else
            {
                cameras[i].gameObject.SetActive(false);
            }
        }
    }
}
