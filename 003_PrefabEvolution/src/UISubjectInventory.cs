/*
 * Item that shows one subject panel. Selecting it switches the borders and hint, tweens the icon
 * larger and to a new height, and shows the attached subject object; deselecting hides that
 * object. Index 0 and 1 are wired to inventory sets and navigation groups.
 */
using UnityEngine;

public class UISubjectInventory : TUIItem
{
    public UISprite m_icon;
    public UISprite m_borderSelected;
    public UISprite m_borderUnselected;
    
    public UILabel m_hint;
    public GameObject m_uiFocused;

    public GameObject m_subject;
   
    public float scaleMultiple = 1.1f;
    /// <summary>
    /// Awake overwrites both values with the icon's actual local scale and position, so these
    /// initial values don't survive Awake.
    /// </summary>
    private Vector3 m_iconInitScale = new Vector3(73, 70, 0);
    public float position_Y = -7;
    private Vector3 m_iconInitPosition = new Vector3(0, -18, 0);

    void Awake()
    {
        m_iconInitScale = m_icon.transform.localScale;
        m_iconInitPosition = m_icon.transform.localPosition;
    }
    private void Start()
    {
       
    }

    private void Update()
    {

    }

    public override void Refresh()
    {
        bool isSelected = IsSelected();
        bool isFocused = IsFocused();

        m_borderSelected.gameObject.SetActive(isSelected);
        m_borderUnselected.gameObject.SetActive(!isSelected);
        m_hint.gameObject.SetActive(isSelected);
        m_uiFocused.gameObject.SetActive(isFocused);

        SetIconScale(isSelected);
        SetIconPosition(isSelected);
    }

    protected void SetIconScale(bool isScale)
    {
        // With scaleMultiple 1.1, a (1,1,1) icon tweens to (1.1,1.1,1.1) over 0.2 seconds;
        // deselecting tweens it back to the stored scale.
        Vector3 scale = isScale ? m_iconInitScale * scaleMultiple : m_iconInitScale;
        TweenScale.Begin(m_icon.gameObject, 0.2f, scale);
    }

    protected void SetIconPosition(bool isScale)
    {

        // Only y comes from the state; x and z are always set to 0, not to the stored position's
        // values.
        float tempPositionY = isScale ? position_Y : m_iconInitPosition.y;
        TweenPosition.Begin(m_icon.gameObject, 0.2f, new Vector3(0,tempPositionY, 0));
    }


    protected override void DoWhenUnselected()
    {
        if (m_subject != null)
        {
            m_subject.SetActive(false);
        }
    }

    protected override void DoWhenSelected()
    {
        if (m_subject != null)
        {
            m_subject.SetActive(true);
        }

        // Both indices reset their UIInventorySet on m_subject to its first item and refresh it;
        // other indices only show the subject.
        switch (this.Index)
        {
            case 0:
                UIInventorySet skillInventory = m_subject.GetComponent<UIInventorySet>();
                skillInventory.SetCurrentItem(0);
                skillInventory.Refresh();
                break;
            case 1:
                UIInventorySet gearInventory = m_subject.GetComponent<UIInventorySet>();
                gearInventory.SetCurrentItem(0);
                gearInventory.Refresh();
                break;
        }

    }

    protected override void DoWhenClicked()
    {
        if (m_subject == null)
        {
            return;
        }
        // Index 0 and 1 enter navigation group 0 and 1; other indices and a missing subject do
        // nothing.
        switch (this.Index)
        {
            case 0:
                TUIScreenMgr.Instance.CurrentNaviMgr.EnterGroup(0, 0, 0);
                break;
            case 1:
                TUIScreenMgr.Instance.CurrentNaviMgr.EnterGroup(1, 0, 0);
                break;
        }
    }

    protected override void DoWhenFocused()
    {
        
    }

    protected override void DoWhenUnfocused()
    {
    }
}
