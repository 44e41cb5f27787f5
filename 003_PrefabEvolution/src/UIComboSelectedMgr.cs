/*
 * Singleton that holds the current combo section and shows its screen. Assigning
 * CurrentSelectComboSection deactivates the previous screen, activates the new one and then
 * notifies subscribers such as UIComboElement. SortItems also orders navigable elements by
 * GameObject name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIComboSelectedMgr : MonoBehaviour {

    public enum ComboSection
    {
        sequence,
        special,
    }

    public delegate void ComboSectionSelectedHandler(ComboSection comboSection);
    public event ComboSectionSelectedHandler OnComboSectionSelected;
    private static UIComboSelectedMgr m_instance = null;
    /// <summary>
    /// Starts as sequence, the enum's first value, so setting the property to sequence before any
    /// other change neither switches screens nor raises the event.
    /// </summary>
    private ComboSection m_currentSelectComboSection;

    public GameObject screenComboSpecial;
    public GameObject screenSequence;
    public GameObject currentScreen;

    public static UIComboSelectedMgr Instance
    {
        get
        {
            return m_instance;
        }
    }
    #region screen selected

    public ComboSection CurrentSelectComboSection
    {
        get
        {
            return m_currentSelectComboSection;
        }
        set
        {
            if (m_currentSelectComboSection == value)
            {
                return;
            }
            else
            {
                m_currentSelectComboSection = value;
                // The screen is switched before listeners run, so handlers already see the new
                // screen active.
                SetScreen(m_currentSelectComboSection);
                if (OnComboSectionSelected != null)
                {
                    OnComboSectionSelected(m_currentSelectComboSection);
                }
            }
        }
    }

    public void SetScreen(ComboSection comboSection)
    {
        if(currentScreen != null)
        {
            currentScreen.SetActive(false);
        }
        switch(comboSection)
        {
            case ComboSection.sequence:
            {
                screenSequence.SetActive(true);
                currentScreen = screenSequence;
                break;
            }
            case ComboSection.special:
            {
                screenComboSpecial.SetActive(true);
                currentScreen = screenComboSpecial;
                break;
            }
            default: break;
        }
    }
    #endregion

    void Awake()
    {
        m_instance = this;
        // Treating the sequence screen as current lets the first SetScreen call deactivate it.
        currentScreen = screenSequence;
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private int ElementCompare(UINavigableElement obj1, UINavigableElement obj2)
	{
		// Null elements sort before non-null ones; non-null elements compare by GameObject name
		// with string.CompareTo.
		if (obj1 == null && obj2 == null)
		{
			return 0;
		}
		else if (obj1 != null && obj2 == null)
		{
			return 1;
		}
		else if (obj1 == null && obj2 != null)
		{
			return -1;
		}
		else
		{
			return obj1.gameObject.name.CompareTo(obj2.gameObject.name);
		}
	}
	
	public UINavigableElement[] SortItems(UINavigableElement[] items)
	{
		// Sorting happens on a copy, so the input array is left in its original order.
		List<UINavigableElement> listItems = new List<UINavigableElement>(items);
		listItems.Sort(ElementCompare);
		return listItems.ToArray();
	}
}
