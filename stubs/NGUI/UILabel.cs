// Stand-in for NGUI 2.x UILabel: a widget holding its text and text settings (nothing is drawn).
using UnityEngine;

public class UILabel : UIWidget
{
    public UIFont font;
    public int lineWidth;
    public int maxLineCount;
    public bool supportEncoding = true;
    public UIFont.SymbolStyle symbolStyle = UIFont.SymbolStyle.None;
    public Color effectColor = Color.black;
    public Vector2 effectDistance = Vector2.one;

    [SerializeField] string m_text = "";

    public string text
    {
        get { return m_text; }
        set { m_text = value ?? ""; }
    }
}
