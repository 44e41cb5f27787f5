/*
 * On click, serializes the node set's skill tree to text and writes it to the warning log.
 */
using UnityEngine;

public class UIButtonShowData : MonoBehaviour
{
	public UISkillNodeSet uiNodeSet;

	private void OnClick()
	{
		SkillTree skillTree = this.uiNodeSet.SkillTree;
		com.belnera.smash.proto.SkillTreeData data = skillTree.ToBuilder();
		string text = SkillTree.SkillTreeDataToString(data);
		CLog.LogWarning(text);
	}
}
