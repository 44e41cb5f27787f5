/*
 * Fills a popup list with every FightStage.MockResultType name and writes the chosen one back to
 * FightStage.MockResult. Whenever the player's character changes, the list is rebuilt and the
 * selection is reset to BlockSuccess.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ListMockResult : MonoBehaviour
{
    UIPopupList m_list;
    private void Awake()
    {
        m_list = GetComponent<UIPopupList>();
    }
    void Start()
    {
        if (m_list != null)
        {
            m_list.onSelectionChange = new UIPopupList.OnSelectionChange (OnSelectionChange);
            RefreshComboes();
        }

		// The FightStage subscription is undone in OnDestroy so a destroyed object is not called
		// back.
		FightStage.Instance.onCharacterChanged += HandleCharacterChanged;
    }

	void OnDestroy()
	{
		FightStage.Instance.onCharacterChanged -= HandleCharacterChanged;
	}
	
	void HandleCharacterChanged (bool isPlayer, AnimationController controller)
	{
		if (isPlayer)
		{
			RefreshComboes();
		}
	}

    void OnSelectionChange(string item)
    { 
        // Parsing works because the items are ToString names of the same enum; any other string
        // would make Enum.Parse throw.
        FightStage.Instance.MockResult = (FightStage.MockResultType)Enum.Parse(typeof(FightStage.MockResultType), item);
    }
    void RefreshComboes()
    {
        List<string> items = new List<string>() ;

        foreach(FightStage.MockResultType result  in Enum.GetValues(typeof(FightStage.MockResultType)))
        {
            items.Add(result.ToString());
        }

        m_list.items = items;

        // The mock result is set before the selection so both show BlockSuccess after each
        // rebuild.
        FightStage.Instance.MockResult = FightStage.MockResultType.BlockSuccess;
        m_list.selection = FightStage.Instance.MockResult.ToString();
    }
}
