/*
 * Greys out and disables the lab button until some character reaches the required level. On the
 * main screen it also takes the button out of slot 3 of the navigable section. During the overview
 * tutorial on opponent selection it closes key 2 shortly after.
 */
using UnityEngine;
using System.Collections.Generic;

public class ButtonUnlockLabButton : MonoBehaviour
{
    public int characterLevel;
    public GameObject buttonLab;
    public UINavigableSection section;
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Panel alpha used while locked. Unlocked uses 1.
    /// </summary>
    public float alphaValue = 0.5f;

    void OnEnable()
    {
        if (LevelCondition(characterLevel))
        {
            SetButton(true);
        }
        else
        {
            SetButton(false);
        }
    }

    void SetButton(bool enable)
    {
        UIButtonImprove buttonScript = buttonLab.GetComponent<UIButtonImprove>();
        if (buttonScript != null)
        {
            buttonScript.hasClickSound = enable;
        }
        buttonLab.GetComponent<UIPanel>().alpha = enable ? 1 : alphaValue;
        // Disabling the collider stops clicks, not just the visual.
        buttonLab.GetComponent<BoxCollider>().enabled = enable;

        // Slot 3 is only changed on the main screen. A null removes the button from controller
        // navigation.
        if (TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.Main)
            section.elements[3] = enable ? buttonLab.GetComponent<UINavigableElement>() : null;

        if (!enable && TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.OpponentSelection
            && PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Big_Overview_Introduction))
        { 
            // The 0.2 s delay goes by method name, so renaming CloseButton_Y breaks it silently.
            Invoke("CloseButton_Y", 0.2f);
        }
    }

    void CloseButton_Y()
    {
        ControllerMgr.SetKeyClose(new List<int>{2});
    }

    /// <summary>
    /// Met if any character reaches the level. With no characters it is false.
    /// </summary>
    private bool LevelCondition(int level)
    {
        foreach (CharacterDataWrapper characterData in PlayerDataMgr.Instance.Characters)
        {
            if (characterData.Level >= level)
            {
                return true;
            }
        }
        return false;
    }

    void OnDisable()
    {
    }

}
