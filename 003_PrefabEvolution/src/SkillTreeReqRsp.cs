/*
 * Sends a request to add a skill point to one node of a character's skill tree, and handles the
 * server's reply. The reply handler first copies any returned character data into the local
 * character wrapper and rebuilds its skill tree. Only then does it raise
 * onSkillTreeAddPointResult, so listeners read the updated tree. The event carries the error code
 * and fires whether or not the request succeeded.
 */
using com.belnera.smash.proto;
using System;
using UnityEngine;

public class SkillTreeReqRsp
{
	public static event Action<ErrorCode, int, int> onSkillTreeAddPointResult;

	public static void SendSkillTreeAddPointReq(int characterId, int skillNodeId)
	{
		GpSkillTreeAddPointReq gpSkillTreeAddPointReq = new GpSkillTreeAddPointReq();
		gpSkillTreeAddPointReq.characterId = characterId;
		gpSkillTreeAddPointReq.skillNodeId = skillNodeId;
		MessageBody messageBody = new MessageBody();
		messageBody.gp_skill_tree_add_point_req = gpSkillTreeAddPointReq;
		NetworkClient.RequestServer(MessageId.GP_SKILLTREE_ADD_POINT_REQ, messageBody, BusyIndicator.Mode.Blocked, 1, 15f, false);
	}

	public static void HandleSkillTreeAddPointRsp(Message msg)
	{
		ErrorCode error_code = msg.head.error_code;
		GpSkillTreeAddPointRsp gp_skill_tree_add_point_rsp = msg.body.gp_skill_tree_add_point_rsp;
		int characterId = gp_skill_tree_add_point_rsp.characterId;
		int skillNodeId = gp_skill_tree_add_point_rsp.skillNodeId;
		CharacterData characterData = gp_skill_tree_add_point_rsp.characterData;
		CharacterDataWrapper characterByCharacterId = PlayerDataMgr.Instance.GetCharacterByCharacterId(characterId);
		// Without returned character data, the local wrapper is left unchanged, but listeners are
		// still notified.
		if (characterData != null)
		{
			characterByCharacterId.data = characterData;
			characterByCharacterId.skillTree.SetData(characterByCharacterId.data.skillTreeData);
		}
		if (SkillTreeReqRsp.onSkillTreeAddPointResult != null)
		{
			SkillTreeReqRsp.onSkillTreeAddPointResult(error_code, characterId, skillNodeId);
		}
	}
}
