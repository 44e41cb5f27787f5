using UnityEngine;

public class CharacterItem : MonoBehaviour
{
    public int index;
    public bool isEmpty;
    public bool isLocked;            // whether the character is currently unavailable
    public bool selected;            // whether this item is selected or not
	
    void OnClick()
    {
        CharacterInfoPanel.Instance.DoSomeForCurrentChamber();
    }
	
    public void OnFocus(bool focus)
    {
        if (focus && !CharacterInfoPanel.Instance.isRotateing)
        {
            selected = true;
            CharacterInfoPanel.Instance.SelectedCharactedIndex = index;
        }
    }
}
