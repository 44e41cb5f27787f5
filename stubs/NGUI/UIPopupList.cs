// Stand-in for NGUI 2.x UIPopupList: a list of items with one selection. Setting a new selection
// calls onSelectionChange and sends functionName(selection) to eventReceiver (its own object when
// none is set). The drop-down itself is not built, so clicks on the list do nothing.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
    public delegate void OnSelectionChange(string item);

    public List<string> items = new List<string>();
    public string highlightSprite;
    public bool isAnimated = true;
    public GameObject eventReceiver;
    public string functionName = "OnSelectionChange";
    public OnSelectionChange onSelectionChange;

    [SerializeField] string m_selection;

    public string selection
    {
        get { return m_selection; }
        set
        {
            if (m_selection == value)
            {
                return;
            }
            m_selection = value;
            if (onSelectionChange != null)
            {
                onSelectionChange(value);
            }
            GameObject receiver = eventReceiver != null ? eventReceiver : gameObject;
            if (!string.IsNullOrEmpty(functionName))
            {
                receiver.SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    void OnClick()
    {
    }

    void OnSelect(bool isSelected)
    {
    }
}
