/*
 * Runs the elemental tutorial when the component is enabled, the Special skill tree is equipped
 * and the ElementalTutorial flag is not yet set. It blocks every key, then after 0.8 seconds shows
 * three trainer messages with only A allowed. When the dialog ends, it clears the filter, sets the
 * flag so the tutorial does not repeat, and runs the public callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class TutorialElement : MonoBehaviour {

    public Action callback;

    // Use this for initialization
    void Start()
    {
	}
	
	// Update is called once per frame
	void Update () {
	}

    private void OnlyUseButton_A() {
        ControllerMgr.SetKeyFilter(new List<int>{(int)KeyName.A});
    }

    #region 元素征服教学

    void OnEnable()
    {
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.ElementalTutorial) && PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped))
        {
            List<int> filterList = new List<int>();
            ControllerMgr.SetKeyFilter(filterList);
            // ElementalTutorial is called by name through Invoke, so renaming it breaks the
            // delayed start.
            Invoke("ElementalTutorial", 0.8f);
        }
        else
        {
            return;
        }
    }

    private void ElementalTutorial() {
        OnlyUseButton_A();
        List<string> messageList = new List<string>();
        messageList.Add(Localization.Localize("ElementalTutorial_01"));
        messageList.Add(Localization.Localize("ElementalTutorial_02"));
        messageList.Add(Localization.Localize("ElementalTutorial_03"));
        ShowTutorialDialogMgr.CreateDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer, messageList, -0.1f, -0.6f, true, true, 90, 0.64f, 0.33f, ElementalTutorialCallBack, true);
    }

    private void ElementalTutorialCallBack() {
        ControllerMgr.CloseKeyFilter();

        PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.ElementalTutorial, true, true);

        if (callback != null)
            callback();
    }


    #endregion
}
