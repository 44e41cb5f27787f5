/*
 * Shows the challenge-fight tutorial whenever this component is enabled while the
 * ChallengeFightTutorial flag is set. Keys are narrowed to index 0, the opponent default becomes
 * the daily fight, and a two-line sponsor dialog opens through Invoke.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClassDivsionTwoTutorial:MonoBehaviour {
    public Action callBack;
	public GameObject[] arrowObjSize;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnEnable()
    {
        Show();
    }


    private void OnlyUseButton_A()
    {
        ControllerMgr.SetKeyFilter(new List<int> { 0 });
    }

    private void Show()
    {
        // This class never marks the step finished or clears the flag, so the tutorial shows again
        // on each enable while the flag stays set.
        if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.ChallengeFightTutorial))
        {
            OnlyUseButton_A();
            ScreenOpponentMgr.SetDefaultOpponentType(ScreenOpponentMgr.FightType.DAILY_FIGHT);
            Invoke("ChallengeFightTutorial", 0f);
            return;
        }
    }

    private void ChallengeFightTutorial()
    {
        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("ChallengeFight_01"));
        ls.Add(Localization.Localize("ChallengeFight_02"));
        // Uses arrowObjSize[0], so the array needs at least one entry.
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0.2f,
                                        -0.25f,
                                        true,
                                        true,
                                        90f,
                                        0.5f,
                                        -0.8f,
                                        ChallengeFightTutorialCallBack,
                                        true,
										arrowObjSize[0]
      );
    }

    /// <summary>
    /// Lifts the key filter, then notifies the optional callBack.
    /// </summary>
    private void ChallengeFightTutorialCallBack()
    {
        ControllerMgr.CloseKeyFilter();

        if(callBack != null)
        {
            callBack();
        }
    }
}
