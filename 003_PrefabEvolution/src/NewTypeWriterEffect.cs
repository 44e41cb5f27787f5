/// <summary>
/// Reveals a string one character per call for a typewriter display. SetText must run first; it
/// resets the position to -1. GetNextText advances the position and returns the prefix up to it,
/// and a bracketed run is skipped in a single step. IsOver reports when the last character has been
/// reached.
/// </summary>
public class NewTypeWriterEffect
{
    string m_text;
    char[] m_chars;

    int m_charIndex = -1;


    public void SetText(string text)
    {
        m_text = text;
        m_chars = m_text.ToCharArray();
        m_charIndex = -1;
    }

    public string GetNextText()
    {
        ToNext();

        // The prefix includes the character at the current index, so the first call after SetText
        // returns one character.
        string text = m_text.Substring(0, m_charIndex + 1);
        return text;
    }

    public string GetFullText()
    {
        return m_text;
    }

    private void ToNext()
    {
        ++m_charIndex;

        // Once the index passes the end, it is clamped to the last character and no bracket
        // skipping happens.
        bool isRestricted = RestrictCharIndex();      // m_charIndex의 제한.
        if (isRestricted)
        {
            return;
        }


        // 제어 텍스트는 한번에 처리.
        while (m_chars[m_charIndex] == '[')
        {
            int start = m_charIndex;
            for (int i = m_charIndex + 1; i < CharCount; ++i)
            {
                if (m_chars[i] == ']')
                {
                    // Example: for "a[b]c", the second call lands on '[' at 1, finds ']' at 3,
                    // jumps to 4 and returns the whole "a[b]c". If ']' is the last character, the
                    // clamp pulls the index back.
                    m_charIndex = i + 1;
                    RestrictCharIndex();
                    break;
                }
            }
            // With no closing ']', the index did not move, and this break keeps the loop from
            // spinning on the same '['.
            if (m_charIndex == start)
            {
                break;
            }
        }
    }

    // ------------------------

    public int CharCount
    {
        get { return m_chars.Length; }
    }

    public bool IsOver()
    {
        if (m_charIndex >= CharCount - 1)
        {
            RestrictCharIndex();
            return true;
        }

        return false;
    }

    private bool RestrictCharIndex()
    {
        if (m_charIndex > CharCount - 1)
        {
            m_charIndex = CharCount - 1;
            return true;
        }
        return false;
    }
}
