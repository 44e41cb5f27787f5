/*
 * Moves focus between the sections of a navigable UI group and between elements inside the current
 * section, as the group's INavigable face. currentSectionIndex selects the active section, and
 * every focus change goes through the private SetFocus(int, bool), which forwards to the section's
 * OnFocused only when its GameObject is active. NextSection and PerviousSection scan the sections
 * for a target that is enabled and, when keepSameRow is on, has an element at the current row,
 * then move there through ToSection. Element moves, Confirm and TouchToSection are passed to the
 * current section, and Cancel asks the owning screen to leave the group.
 */
using UnityEngine;
using System;

public class UINavigableSectionGroup : MonoBehaviour, INavigable
{	
	public UINavigableScreen screen;
	public UINavigableSection[] sections;
	
	/// <summary>
	/// Public and serialized, so it can be set in the Inspector. It is also changed directly by
	/// TouchToSection, which bypasses the focus events.
	/// </summary>
	public int currentSectionIndex;	

	/// <summary>
	/// When true, the section search accepts a target even if it has no element at the current row,
	/// or no elements at all.
	/// </summary>
	public bool enableEmptySection	= false;
	public bool disableSameSection = false;

	/// <summary>
	/// When true, the section search wraps from the last section to the first and back; when false,
	/// it stops at either end and returns false.
	/// </summary>
	public bool loopInSection = false;

	public event Action<bool> onFocused;

    public bool resetElementWhenFocus = true;

    public bool keepSameRow = true;

    public bool switchSectionByLeftRightKey = true;

    #region SectionChanged

    /// <summary>
    /// Arguments are previous section, previous element, new section and new element, in that
    /// order.
    /// </summary>
    public event Action<int, int, int, int> OnSectionChanged;

    #endregion
    /// <summary>
    /// Raised for each enabled candidate the search reaches, before the row check, so it can fire
    /// for a section that is then skipped.
    /// </summary>
    public event Action<int, int> aboutToChangeSection;


    public UINavigableSection currentSection
    {
        get
        {
            return IsValidSectionIndex(currentSectionIndex)
                       ? sections[currentSectionIndex]
                       : null;
        }
    }

    public int CurrentSectionIndex
    {
        get { return currentSectionIndex; }
    }

	#region INavigable implement
	
	public void SetFocus(bool focus)
	{
        // With resetElementWhenFocus on, focus always lands on element 0. Otherwise the section's
        // remembered SelectionIndex is used, and nothing happens if currentSectionIndex is out of
        // range.
        if (resetElementWhenFocus)
        {
            SetFocus(focus, 0);
        }
        else
        {
            if (IsValidSectionIndex(currentSectionIndex))
            {
                SetFocus(focus, sections[currentSectionIndex].SelectionIndex);
            }
        }
	}

    public void SetFocus(bool focus, int elementIndex)
    {
        SetElementFocus(currentSectionIndex, elementIndex, focus);

        if (onFocused != null)
        {
            onFocused(focus);
        }
    }
	
	public bool IsSwitchSectionByLeftRightKey()
	{
		return switchSectionByLeftRightKey;
	}
	
	public bool ToSection(int sectionIndex)
	{
        return ToSection(sectionIndex, 0);
	}

    public bool ToSection(int sectionIndex, int elementIndex)
    {
        if (!IsValidSectionIndex(sectionIndex))
        {
            return false;
        }

		int prevSectionIndex	= this.currentSectionIndex;
		// Reads the current section before anything else, so currentSectionIndex has to be valid
		// whenever a valid target is given.
		int prevElementIndex	= sections[this.currentSectionIndex].SelectionIndex;
        //
        SetFocus(currentSectionIndex, false);
        currentSectionIndex = sectionIndex;
		// The target's selection is set between the unfocus and the focus, so the section already
		// knows its element when it gains focus.
		sections[this.currentSectionIndex].SelectionIndex = elementIndex;
        SetFocus(currentSectionIndex, true);

		if (OnSectionChanged != null)
		{ 
			OnSectionChanged(prevSectionIndex, prevElementIndex, currentSectionIndex, sections[this.currentSectionIndex].SelectionIndex);
		}

        return true;
    }
	
	public virtual bool NextSection()
	{
		if (sections.Length <= 1)
			return false;
		
		int currentElementIndex	= sections[this.currentSectionIndex].SelectionIndex;
		int prevSetInexInGroup	= this.currentSectionIndex;
		
		// Search for available set
		int nextSectionIndex		= -1;
		
		int searchPos	= this.currentSectionIndex;
		// The loop runs once per section, so with wrapping on, the last candidate it can reach is
		// the current section itself. Example with 3 sections, current 1 and wrapping on: it tries
		// 2, then 0, then 1. If none qualify, nextSectionIndex stays -1 and ToSection returns
		// false.
		for (int i = 0; i < sections.Length; ++i)
		{
			// Take out of box
			if (searchPos >= (sections.Length - 1))
			{
				if (!loopInSection)
					return false;
				
				searchPos	= -1;
			}
			
			++searchPos;

            // Disable same section(must keep same row)
            if (disableSameSection && keepSameRow && (sections[searchPos].HasElement(currentElementIndex) &&  sections[searchPos].elements[currentElementIndex] == currentSection.currentElement))
            {
                continue;
            }

            if (!sections[searchPos].IsEnabled())
			{
				continue;
			}

            if (aboutToChangeSection != null)
            {
                aboutToChangeSection(prevSetInexInGroup, searchPos);
            }
			
			if (keepSameRow)
			{
				// The element index is carried over unchanged, so the new section is entered on
				// the same row. For example, row 2 of section 0 moves to row 2 of section 1 when
				// that section has a third element.
				if (enableEmptySection || sections[searchPos].HasElement(currentElementIndex))
				{
					nextSectionIndex = searchPos;
			
					break;				
				}
			}
			else
			{
				if (enableEmptySection || sections[searchPos].HasElements)
				{
					nextSectionIndex = searchPos;
			
					break;				
				}
			}
		}
		
		return ToSection(nextSectionIndex, currentElementIndex);
	}
	
	public virtual bool PerviousSection()
	{
		if (sections.Length <= 1)
			return false;
		
		int currentElementIndex	= sections[this.currentSectionIndex].SelectionIndex;        
		int prevSetInexInGroup	= this.currentSectionIndex;
		
		// Search for available set
		int nextSectionIndex		= -1;

		int searchPos = this.currentSectionIndex;
				
		for (int i = 0; i < sections.Length; ++i)
		{
			// Take out of box
			if (searchPos <= 0)
			{
				if (!loopInSection)
					return false;

				// Set to Length so that the decrement just below lands on the last index.
				searchPos = sections.Length;
			}

			--searchPos;

            // Disable same section(must keep same row)
            if (disableSameSection && keepSameRow && (sections[searchPos].HasElement(currentElementIndex) &&  sections[searchPos].elements[currentElementIndex] == currentSection.currentElement))
            {
                continue;
            }
		
			if (!sections[searchPos].IsEnabled())
			{
				continue;
			}
			
            if (aboutToChangeSection != null)
            {
                aboutToChangeSection(prevSetInexInGroup, searchPos);
            }

			if (keepSameRow)
			{
				if (enableEmptySection || sections[searchPos].HasElement(currentElementIndex))
				{
					nextSectionIndex = searchPos;
			
					break;				
				}
			}
			else
			{
				if (enableEmptySection || sections[searchPos].HasElements)
				{
					nextSectionIndex = searchPos;
			
					break;				
				}
			}
        }
		
        return ToSection(nextSectionIndex, currentElementIndex);
    }

	public virtual bool NextElement()
	{
        UINavigableSection section = currentSection;

        if (section == null)
        {
            return false;
        }

        return section.NextElement();
	}
	
	public virtual bool PreviousElement()
	{
        UINavigableSection section = currentSection;

        if (section == null)
        {
            return false;
        }

        return section.PreviousElement();
	}
	
	public virtual bool Confirm()
	{ 
        UINavigableSection section = currentSection;		
		
		if (section == null)
		{
			return false;
		}

        return section.Confirm();
	}
	
	public virtual bool Cancel()
	{ 
		if (screen == null)
		{
			return false;
		}
		
		// The group does nothing itself on cancel; it returns the screen's answer.
		bool success = screen.ExitGroup();
		
		return success;
	}

    #endregion	

	int GetFatherSectionIndex(UINavigableSection currentSection)
	{
        if (currentSection == null)
        {
            return -1;
        }

		for (int i = 0; i < sections.Length; ++i)
		{
			if (sections[i] == currentSection)
			{
				return i;
			}
		}

		return -1;
	}

    void SetFocus(int index, bool focus)
    {
        if (!IsValidSectionIndex(index))
        {
            return;
        }

        UINavigableSection section = sections[index];

        if (section == null)
        {
            return;
        }

        if (section.gameObject.activeSelf)
        {
            section.OnFocused(focus);
        }
    }

    public void SetFocusIndex(int index)
    {
        // Re-focuses the section at its remembered element. The index is not range-checked before
        // sections[index] is read.
        SetFocusIndex(index, sections[index].SelectionIndex);
    }

    public void SetFocusIndex(int sectionIndex, int elementIndex)
    {
        SetFocusIndex(sectionIndex, elementIndex, true);
    }

    void SetFocusIndex(int sectionIndex, int elementIndex, bool focusEvent)
    {
        if (sections.Length <= 0)
        {
            return;
        }

        // Only indices past the end are turned away here.
        if (sectionIndex > (sections.Length - 1))
        {
            return;
        }

        // When focusEvent is false, the indices still change but neither section gets OnFocused.
        if (focusEvent)
        {
            SetFocus(currentSectionIndex, false);
        }

        currentSectionIndex = sectionIndex;
        sections[currentSectionIndex].SelectionIndex = elementIndex;

        if (focusEvent)
        {
            SetFocus(currentSectionIndex, true);
        }
    }

    void SetElementFocus(int sectionIndex, int elementIndex, bool focus)
    {
        if (sections.Length <= 0)
        {
            return;
        }

        if (sectionIndex > (sections.Length - 1))
        {
            return;
        }

        // For focus = true this unfocuses the old section, moves and focuses the new one. For
        // focus = false it only moves the indices, and the line below then sends the unfocus to
        // the given section.
        SetFocusIndex(sectionIndex, elementIndex, focus);

        if (!focus)
        {
            SetFocus(sectionIndex, false);
        }
    }

    public int Count
    {
        get
        {
            if (sections == null)
            {
                return 0;
            }

            return sections.Length;
        }
    }

    public UINavigableSection GetSection(int sectionIndex)
    {
        if (!IsValidSectionIndex(sectionIndex))
        {
            return null;
        }

        return sections[sectionIndex];
    }

    public UINavigableScreen NaviScreen
    {
        set { screen = value; }
        get { return screen; }
    }

    public void Init()
    {
        if (sections == null)
        {
            return;
        }

        for (int i = 0; i < sections.Length; i++)
        {
            UINavigableSection section = sections[i];

            if (section == null)
            {
                continue;
            }

            // Each section gets its back-reference before its own Init runs, so Init can already
            // use Group. Null slots are skipped.
            section.Group = this;

            section.Init();
        }
    }

    public bool TouchToSection(int sectionIndex, int elementIndex)
    {
        if (!IsValidSectionIndex(sectionIndex))
        {
            return false;
        }

        // Changes the current section without unfocusing the old one or raising OnSectionChanged,
        // and the section's TouchToElement decides the result.
        currentSectionIndex = sectionIndex;

        return sections[currentSectionIndex].TouchToElement(elementIndex);
    }

    public int FindSection(UINavigableSection section)
    {
        int sectionIndex = -1;

        if (sections == null)
        {
            return sectionIndex;
        }

        for (int i = 0; i < sections.Length; i++)
        {
            if (sections[i] == section)
            {
                return i;
            }
        }

        return sectionIndex;
    }
    
    private bool IsValidSectionIndex(int sectionIndex)
    {
        // Valid indices run from 0 to SectionCount - 1. A null sections array gives a count of 0,
        // so every index is rejected.
        if (sectionIndex < 0 || sectionIndex > (SectionCount - 1))
        {
            return false;
        }

        return true;
    }

    public int SectionCount
    {
        get
        {
            if (sections == null)
            {
                return 0;
            }

            return sections.Length;
        }
    }
}
