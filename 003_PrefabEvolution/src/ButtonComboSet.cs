using UnityEngine;

public class ButtonComboSet : MonoBehaviour
{
	public ChangeSprite tagSprite;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnFocus (bool focus)
	{
		if (tagSprite == null)
			return;
		
		tagSprite.StopAlphaChane (focus);
		if (!focus)
			tagSprite.Set (true);
	}

	void OnClick ()
	{
		CharacterInfoPanel.Instance.isFromCombo = true;
	}
}
