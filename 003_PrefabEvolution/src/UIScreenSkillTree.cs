/*
 * Drives the skill tree screen. On enable it binds the node set to the current character's skill
 * tree, selects node 1, refreshes, and listens for add-point results until disabled. The
 * navigation overrides map section and element moves to the right, left, down and up neighbours.
 * EquipSkillNode asks the node set to upgrade the selected node.
 */
using com.belnera.smash.proto;
using System;
using UnityEngine;

public class UIScreenSkillTree : UINavigableSectionGroup
{
	public UISkillNodeSet uiNodeSet;

	private void OnEnable()
	{
		this.AddListeners();
		CharacterDataWrapper currentCharacterWrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		this.uiNodeSet.Init(currentCharacterWrapper.skillTree);
		UISkillNode uiNode = this.uiNodeSet.FindUINodeById(1);
		this.uiNodeSet.SetCurrentItem(uiNode);
		this.uiNodeSet.Refresh();
	}

	private void OnDisable()
	{
		this.RemoveListeners();
	}

	private void AddListeners()
	{
		SkillTreeReqRsp.onSkillTreeAddPointResult += new Action<ErrorCode, int, int>(this.HandleonSkillTreeAddPointResult);
	}

	private void RemoveListeners()
	{
		SkillTreeReqRsp.onSkillTreeAddPointResult -= new Action<ErrorCode, int, int>(this.HandleonSkillTreeAddPointResult);
	}

	private void HandleonSkillTreeAddPointResult(ErrorCode code, int characterId, int nodeId)
	{
		// Results for other characters are ignored. For the current character the nodes refresh
		// whether or not the request succeeded, then a generic error box shows on failure.
		if (PlayerDataMgr.Instance.CurrentCharacterId != characterId)
		{
			return;
		}
		this.uiNodeSet.Refresh();
		if (code != ErrorCode.SUCCESS)
		{
			string text = Localization.Localize("Common_UnknownError");
			MessageBox.Show(text);
		}
	}

	public void EquipSkillNode()
	{
		if (this.uiNodeSet == null)
		{
			return;
		}
		// False means the tree refused the upgrade locally and no request was sent.
		bool flag = this.uiNodeSet.RequestUpgradeNode();
		if (!flag)
		{
			string text = Localization.Localize("SkillTree_CanNotUpgrade");
			MessageBox.Show(text);
		}
	}

	public override bool NextSection()
	{
		this.uiNodeSet.MoveToNode(SkillNodeNeighbor.Dir.Right);
		return true;
	}

	public override bool PerviousSection()
	{
		this.uiNodeSet.MoveToNode(SkillNodeNeighbor.Dir.Left);
		return true;
	}

	public override bool NextElement()
	{
		this.uiNodeSet.MoveToNode(SkillNodeNeighbor.Dir.Down);
		return true;
	}

	public override bool PreviousElement()
	{
		this.uiNodeSet.MoveToNode(SkillNodeNeighbor.Dir.Up);
		return true;
	}

	public override bool Confirm()
	{
		return false;
	}

	public override bool Cancel()
	{
		return true;
	}
}
