/*
 * Marks the right-hand med pack as selected whether it gets focus or a click. SelectedRight hides
 * the left selection and light, shows the right ones, swaps the two buy-button sprites, and shows
 * only the right child label.
 */
using UnityEngine;

public class RightMedpack : TUIItem {

    public UISprite m_leftUiSelected;
    public GameObject m_leftUiLightNode;

    public UISprite m_leftUiBtnBuy;

    public UISprite m_RightUiSelected;
    public GameObject m_RightUiLightNode;

    public UISprite m_RightUiBtnBuy;

    public Transform left;
    public Transform right;



    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }

    void OnFocus()
    {
        SelectedRight();
    }

    void SelectedRight()
    {
        NGUITools.SetActive(m_leftUiSelected.gameObject, false);
        NGUITools.SetActive(m_RightUiSelected.gameObject, true);
        NGUITools.SetActive(m_leftUiLightNode.gameObject, false);
        NGUITools.SetActive(m_RightUiLightNode.gameObject, true);
        m_leftUiBtnBuy.spriteName =  "root_screen_button_unselect";
        m_RightUiBtnBuy.spriteName =  "root_screen_button_selected";
        // Each of left and right needs a direct child named "NewControlLabel(Clone)" when this
        // runs, since the result of FindChild is used without a check.
        NGUITools.SetActive(left.FindChild("NewControlLabel(Clone)").gameObject, false);
        NGUITools.SetActive(right.FindChild("NewControlLabel(Clone)").gameObject, true);
    }

    protected override void OnClick()
    {
        SelectedRight();

    }


}
