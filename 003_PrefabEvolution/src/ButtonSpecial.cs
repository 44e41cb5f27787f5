using UnityEngine;

public class ButtonSpecial : MonoBehaviour
{
    //player , opponent
    public ChangeSprite tagSprite;
    
	// Use this for initialization
	void Awake () {
	}
	
    void Start()
    {
    
    }
	
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		
	}

	void OnFocus(bool focus)
	{
        tagSprite.StopAlphaChane(focus);

        if (!focus)
        {
            tagSprite.Set(true);
        }
	}
}
