// Stand-in for NGUI 2.x UIInput: an editable text field, shown by its label; it is selected while
// it is UICamera.selectedObject.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    [SerializeField] string m_text = "";

    public UILabel label;

    public string text
    {
        get { return m_text; }
        set
        {
            m_text = value ?? "";
            if (label != null)
            {
                label.text = m_text;
            }
        }
    }

    public bool selected
    {
        get { return UICamera.selectedObject == gameObject; }
        set
        {
            if (value)
            {
                UICamera.selectedObject = gameObject;
            }
            else if (UICamera.selectedObject == gameObject)
            {
                UICamera.selectedObject = null;
            }
        }
    }
}
