/*
 * Rebuilds the pause screen's combo list on each enable. Existing entries under comboRoot are
 * destroyed, then one PauseCombo is instantiated per active COMBOS skill of the current character.
 * Create also picks the entries that navigation can land on and hands them to every section of
 * sectionGroup. It then shifts this object vertically by the number of combos and repositions both
 * grids.
 */
using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class PauseComboFactory : MonoBehaviour
{
	public PauseCombo pauseComboTemplate;
	public GameObject comboRoot;
	
	public GameObject comboLabel;
	public UIScrollBar scrollBar;
	public UINavigableSectionGroup sectionGroup;
	
	List<Skill> m_combos;
	
	void OnEnable()
	{
		// DestroyImmediate removes the old children at once; Destroy would keep them until frame
		// end, where the grid repositioning in Create would still see them.
		ClearCombo();
		scrollBar.alpha = 0;
		Create();
		scrollBar.scrollValue = 0;

	}
	
	public void Create()
	{
		CharacterDataWrapper character = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        m_combos = character.skillTree.GetActiveSkills(ResearchType.COMBOS);
		
		if (m_combos.Count <= 0) {
			NGUITools.SetActive(comboLabel, false);
		} else {
			NGUITools.SetActive(comboLabel, true);
		}
		
		List<UINavigableElement> uielements = new List<UINavigableElement>();
		for(int i=0; i <m_combos.Count; i++)
		{
			GameObject comboObj = Instantiate(pauseComboTemplate.gameObject) as GameObject;
			Transform comboTransform = comboObj.transform;
			comboTransform.parent = comboRoot.transform;
			comboTransform.localPosition = Vector3.zero;
			comboTransform.localScale = new Vector3(1,1,1);
			comboTransform.name = "combo_"+i;
			
			PauseCombo pauseCombo = comboObj.GetComponent<PauseCombo>();
			pauseCombo.Set(m_combos[i]);
			
			float count = i/3.0f;
			
			UINavigableElement uiElem = comboObj.GetComponent<UINavigableElement>();
			if(uiElem==null)
				continue;
				
			// Navigation stops at every third combo that has at least three after it, plus the
			// last one: with 7 combos, entries 0, 3 and 6 are added; with 5, entries 0 and 4.
			if(i+1==m_combos.Count)
				uielements.Add(uiElem);
			
			if(i+3<m_combos.Count)
			{
				if((int)count == count)
					uielements.Add(uiElem);
			}
		}
		
		//section
		UINavigableSection[] sections = sectionGroup==null?null:sectionGroup.sections;
		if(sections!=null && sections.Length!=0)
		{
			foreach(UINavigableSection section in sections)
			{
				section.elements = uielements.ToArray();	
			}
		}
		
		Vector3 oldPos = this.transform.localPosition;
		
		if(m_combos.Count>0)
		{
			// The list is lifted 45 units per combo, capped at four combos (180), or set to 5 when
			// there are none.
			int count = m_combos.Count>4?4:m_combos.Count;
			this.transform.localPosition = new Vector3(oldPos.x, 45f*count, oldPos.z);
		}
		else
		{
			this.transform.localPosition = new Vector3(oldPos.x, 5f, oldPos.z);
		}
		
		comboRoot.GetComponent<UIGrid>().Reposition();
		this.gameObject.GetComponent<UIGrid>().Reposition();
	}
	
	void ClearCombo()
	{
		int count = comboRoot.transform.childCount;
		for (int i = count - 1; i >= 0; i--)
		{
			DestroyImmediate(comboRoot.transform.GetChild(i).gameObject);
		}
	}
}
