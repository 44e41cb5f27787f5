/*
 * One row of the opponent list. Clicking or focusing it stores opponentIndex (the opponent's
 * manager index, not the row position) as OpponentMgr.selectedOpponentIndex. Confirming starts a
 * fight once ButtonStartFight's requirements pass and no healing is running. While enabled, the
 * row subscribes to OpponentMgr.opponentSelectionChanged.
 */
using UnityEngine;

public class OpponentItem : MonoBehaviour {
	
	public int opponentIndex;
    public Transform arrowMark; //the arrow mark object
	
	
	void Start () {
		
	}
	
	void OnClick()
	{
		OpponentMgr.Instance.selectedOpponentIndex = opponentIndex;
	}

	void OnFocus(bool focus)
	{
        // Focus is copied to the checkbox, which OpponentList sets up as a radio button shared by
        // all rows.
        GetComponent<UICheckbox>().isChecked = focus;
        if (focus)
        {
            OpponentMgr.Instance.selectedOpponentIndex = opponentIndex;
        }
	}

	void OnOpponentSelectionChanged(OpponentInfo opponent)
	{
	}

    /// <summary>
    /// The first row shows only the down arrow, or nothing if it is the only row; the last row
    /// shows only the up arrow; middle rows show both. ShowArrowMark codes these as 1, 2 and 0.
    /// </summary>
    private void JudgeArrowMark()
    {
        if (opponentIndex == 0)
        {
            if (OpponentMgr.Instance.opponents.Count == 1)
            {
                return;
            }
            else
            {
                ShowArrowMark(1);
            }
        }
        else if (opponentIndex == OpponentMgr.Instance.opponents.Count - 1)
        {
            ShowArrowMark(2);
        }
        else
        {
            ShowArrowMark(0);
        }
    }

    private void ShowArrowMark(int tag)
    {
        arrowMark.gameObject.SetActive(true);
        switch (tag)
        {
            case 0:
                arrowMark.FindChild("UpArrow").gameObject.SetActive(true);
                arrowMark.FindChild("DownArrow").gameObject.SetActive(true);
                break;
            case 1:
                arrowMark.FindChild("UpArrow").gameObject.SetActive(false);
                arrowMark.FindChild("DownArrow").gameObject.SetActive(true);
                break;
            case 2:
                arrowMark.FindChild("UpArrow").gameObject.SetActive(true);
                arrowMark.FindChild("DownArrow").gameObject.SetActive(false);
                break;
            default:
                break;
        }
    }

	void OnConfirm()
	{
		if(!ButtonStartFight.instance.CheckForRequirements())
		{
			return;
		}
		
		if(HealingMgr.Instance.IsHealing)
		{
			return;
		}
		
		// The click sound plays only in the opponent-view boost state with an unused boost
		// available. The fight starts either way.
		if(BoostBeforeFightAnimMgr.Instance.AnimState == BoostBeforeFightAnimMgr.BoostAnimState.OpponentView &&
			BoostList.Instance.HasUnusedBoost && InventoryMgr.JudgeFightBoosts())
		{
			SoundMgr.PlayClickButtonSound();
		}
		ButtonStartFight.instance.StartFight();
	}


	void OnPromptResult(bool yes)
	{
	}

	void OnEnable()
	{
		OpponentMgr.Instance.opponentSelectionChanged += OnOpponentSelectionChanged;
	}
	
	void OnDisable()
	{
		OpponentMgr.Instance.opponentSelectionChanged -= OnOpponentSelectionChanged;
	}
}
