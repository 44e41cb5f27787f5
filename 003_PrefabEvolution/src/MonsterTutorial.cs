/*
 * Swaps tutorial arrows when the monster name is refreshed: SetObj must run first to store the
 * objects and subscribe, and each refresh event then hides the refresh arrow and activates the
 * continue arrow's children.
 */
using UnityEngine;
public class MonsterTutorial : MonoBehaviour
{
	private InitMonsterObject m_intMonsterObj;
	private GameObject m_freshNameArrowObj; // To point at the refresh button
	private GameObject m_continueArrowObj; // To point at the screen to continue
	public void SetObj(InitMonsterObject initMonster,GameObject freshNameArrow,GameObject continueArrowObj)
	{
		m_intMonsterObj = initMonster;
		m_freshNameArrowObj = freshNameArrow;
		m_continueArrowObj = continueArrowObj;
		m_intMonsterObj.onCharacterNameFresh += OnCharacterNameFresh;
	}
	
	void OnDisable()
	{
		m_intMonsterObj.onCharacterNameFresh -= OnCharacterNameFresh;
	}
	
	void OnCharacterNameFresh()
	{
		m_freshNameArrowObj.SetActive(false);
		NGUITools.SetActiveChildren(m_continueArrowObj, true);
	}
}
