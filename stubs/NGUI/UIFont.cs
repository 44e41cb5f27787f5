// Stand-in for NGUI 2.x UIFont: a bitmap font asset. Without glyph data, printed sizes use a plain
// metric: half a line height per ASCII character, a full one for any other.
using UnityEngine;

public class UIFont : MonoBehaviour
{
    public enum SymbolStyle
    {
        None,
    }

    public UIFont replacement;

    // Size of the printed text in units of the font's line height.
    public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle)
    {
        float width = 0f;
        if (text != null)
        {
            foreach (char c in text)
            {
                width += c < 128 ? 0.5f : 1f;
            }
        }
        return new Vector2(width, 1f);
    }
}
