/*
 * Handles back and exit on a control label by its localization key. A click on CancelBack returns
 * to the parent screen, and Escape does the same for any other key. For the Exit key, a click or
 * Escape asks for confirmation before GameCore quits.
 */
using UnityEngine;

public class LabelReturnToParent : MonoBehaviour {

    UILocalize m_localize;
    void Start()
    {
        m_localize = GetComponent<UILocalize>();
    }

    void OnClick()
    {
        if (m_localize.key == "ControlLabel_CancelBack")
        {
            TUIScreenMgr.Instance.ReturnToParentScreen();
        }
        if (m_localize.key == "ControlLabel_Exit")
        {
            MessageBox.Prompt(Localization.Localize("ExitMessage"), OnPromptResult);
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (m_localize.key == "ControlLabel_Exit")
            {
                MessageBox.Prompt(Localization.Localize("ExitMessage"), OnPromptResult);
            }
            else
            {
                TUIScreenMgr.Instance.ReturnToParentScreen();
            }
        }
	}
    void OnPromptResult(bool yes)
    {
        // Declining leaves the game running.
        if (yes)
            GameCore.Instance.Exit();
    }
}
