using UnityEngine;

public class UIScreenCfgCopier : MonoBehaviour
{
    public UIObjects m_uiObjects;
    public TUIScreenMgr m_tuiScreenMgr;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Copy()
    {
    }
}
