/*
 * Turns section changes in a UINavigableSectionGroup into moveLeft or moveRight messages. The
 * choice depends on the second event argument and the chosen model. Messages go up the hierarchy
 * or to this object only, depending on sendMessageUp. In ChangeScreen mode, Update snaps the group
 * back to the middle section, so each move starts from index 1 again.
 */
using UnityEngine;

public class UISectionChangeHandler : MonoBehaviour
{
	public const int PREVIEW_SECTION_INDEX = 0;
	public const int MIDDLE_SECTION_INDEX = 1;
	public const int NEXT_SECTION_INDEX = 2;
	
	public enum SectionChangeModel
	{
		ChangeScreen,
		KeepScreen,
	}
	
	public UINavigableSectionGroup section;
	public SectionChangeModel model;
	
	public string moveLeft;
	public string moveRight;
	public bool sendMessageUp = true;
	
	void OnEnable()
	{
		// The section must be assigned before the component is enabled. Pairing this with
		// OnDisable keeps only one handler attached while the component is enabled.
		section.aboutToChangeSection += HandleaboutToChangeSection;
	}
	
	
	void OnDisable()
	{
		section.aboutToChangeSection -= HandleaboutToChangeSection;
	}
	
	void HandleaboutToChangeSection (int arg1, int arg2)
	{
		switch( model )
		{
		case SectionChangeModel.ChangeScreen:
			ModelChangeSection(arg1, arg2);
			break;
		case SectionChangeModel.KeepScreen:
			ModelKeepSection(arg1, arg2);
			break;
		default:
			break;
		}	
	}
	
	void ModelChangeSection( int arg1, int arg2 )
	{
		// Reaching the middle is the snap-back from Update, so it sends nothing.
		if( arg2 == MIDDLE_SECTION_INDEX )
			return;
		else if( arg2 == PREVIEW_SECTION_INDEX )
		{
			StartSendMessage(moveLeft);
		}
		else if( arg2 == NEXT_SECTION_INDEX )
		{
			StartSendMessage(moveRight);
		}
	}
	
	void ModelKeepSection( int arg1, int arg2 )
	{
		if( arg2 == PREVIEW_SECTION_INDEX )
		{
			StartSendMessage(moveLeft);
		}
		else if( arg2 == MIDDLE_SECTION_INDEX )
		{
			// In KeepScreen mode, index 1 means "right". Index 2 sends nothing.
			StartSendMessage(moveRight);
		}
	}
	
	void StartSendMessage(string msgName)
	{
		if (sendMessageUp)
		{
			SendMessageUpwards( msgName );
		}
		else
		{
			SendMessage( msgName );
		}
	}
	
	void Update()
	{
		if( model == SectionChangeModel.ChangeScreen )
		{
			// This runs every frame, so any move away from index 1 is undone on the next Update.
			if( section.currentSectionIndex != MIDDLE_SECTION_INDEX )
				section.ToSection(MIDDLE_SECTION_INDEX);
		}
	}
}
