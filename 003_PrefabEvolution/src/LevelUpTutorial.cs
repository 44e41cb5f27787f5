/*
 * Waits for the level-up screen to finish appearing, then shows one text-only dialog built from
 * the Tutorial_AniformLevelUp message list and passes its completion on to callBack. Start
 * subscribes to LevelUpScreenMgr's appear event, and OnDisable unsubscribes and destroys the
 * component, so it serves a single enable period.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LevelUpTutorial : MonoBehaviour
{
	private const string ANIFORM_LEVEL_UP_TUTORIAL = "Tutorial_AniformLevelUp"; 
    public Action callBack;
	
	void OnDisable()
	{
		// Unsubscribing before Destroy keeps the manager's event from holding on to the destroyed
		// component.
		LevelUpScreenMgr.Instance.onLevelUpScreenAppearFinished -= OnLevelUpScreenAppearFinished;
		Destroy(this);
	}
	
	void Start () 
	{
		LevelUpScreenMgr.Instance.onLevelUpScreenAppearFinished += OnLevelUpScreenAppearFinished;		
	}
	
	void OnLevelUpScreenAppearFinished()
	{
		MessageLevelUp();
	}
	
	void MessageLevelUp()
	{
	    //获取当前段位的文本数
	    List<string> messagesList = TutorialOpponentDivision.GetMessageList(ANIFORM_LEVEL_UP_TUTORIAL);
		
	    // When the lookup returns no lines, the key itself becomes the only entry, so the dialog
	    // always gets at least one line.
	    if (messagesList.Count == 0)
	    {
	        messagesList.Add(ANIFORM_LEVEL_UP_TUTORIAL);
	    }
		
		//初始化 dialog 的位置
		List<DialogTutorialIntroduce.TutorialDialogMessage> dialogList = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Bottom, 0, 0.4f, true);
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		positions.Add(dialogPos);
		
		DialogTutorialIntroduce.TutorialDialogMessage message = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.NoPictures, messagesList,true, true, false, null);
		message.positions = positions;
		dialogList.Add(message);
		MessageBox.TutorialIntroduce(dialogList, new Action(LevelUpCallBack), true);
	}
	
	void LevelUpCallBack()
	{
        if (callBack != null)
        {
            callBack();
        }
	}
}
