// Stand-in for NGUI 2.x UIPopupList: a list of items with one selection. Setting a new selection
// calls onSelectionChange and sends functionName(selection) to eventReceiver (its own object when
// none is set). A click opens the drop-down beside the list (under its parent, "Drop-down List"):
// one "Label" per item, showing it and carrying it as its UIEventListener parameter; a click on a
// label selects its item and closes the drop-down, as does a second click on the list.
// textLabel, when set, shows the selection.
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
    public UILabel textLabel;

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
            if (textLabel != null)
            {
                textLabel.text = value;
            }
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

    GameObject m_dropDown;

    void OnClick()
    {
        if (m_dropDown != null)
        {
            Close();
            return;
        }
        m_dropDown = new GameObject("Drop-down List");
        m_dropDown.layer = gameObject.layer;
        m_dropDown.transform.parent = transform.parent;
        foreach (string item in items)
        {
            GameObject go = new GameObject("Label");
            go.layer = gameObject.layer;
            go.transform.parent = m_dropDown.transform;
            go.AddComponent<UILabel>().text = item;
            go.AddComponent<BoxCollider>();
            UIEventListener listener = UIEventListener.Get(go);
            listener.parameter = item;
            listener.onClick = OnItemClick;
        }
    }

    void OnItemClick(GameObject go)
    {
        Close();
        selection = go.GetComponent<UIEventListener>().parameter as string;
    }

    void Close()
    {
        Destroy(m_dropDown);
        m_dropDown = null;
    }

    void OnSelect(bool isSelected)
    {
    }
}
