/*
 * Splits a text at its first <f digits> face tag into a label before the tag, an icon sprite and a
 * label after it. Parts that are empty have their objects hidden, and so does the icon when the
 * face config has no name for it. Text without a tag goes wholly into the first label.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class UIFaceText : MonoBehaviour 
{
    public UILabel m_uiBefore;
    public UISprite m_uiIcon;
    public UILabel m_uiAfter;

    public void SetText(string text)
    {
        string pattern = @"<f\d+>";
        Match patternMatch = Regex.Match(text, pattern);
        if (!patternMatch.Success)
        {
            m_uiBefore.text = text;
            m_uiBefore.gameObject.SetActive(true);
            m_uiAfter.gameObject.SetActive(false);
            m_uiIcon.gameObject.SetActive(false);
            return;
        }

        // For "Hi <f12>!" the match is at 3 with length 5, giving before "Hi " and after "!". Any
        // later tags stay as plain text in after.
        int index = patternMatch.Index;
        int length = patternMatch.Length;
        string separator = patternMatch.Value;
        string before = text.Substring(0, index);
        bool isBeforeGood = string.IsNullOrEmpty(before) ? false : true;
        if (isBeforeGood)
        {
            m_uiBefore.text = before;
        }
        m_uiBefore.gameObject.SetActive(isBeforeGood);
        string after = text.Substring(index + length);
        bool isAfterGood = string.IsNullOrEmpty(after) ? false : true;
        if (isAfterGood)
        {
            m_uiAfter.text = after;
        }
        m_uiAfter.gameObject.SetActive(isAfterGood);
        int faceId = GetFaceId(separator);
        string iconName = ConfigMgr.Instance.faceCfg.FindString(faceId);
        bool isIconGood = iconName==null? false : true;
        if (isIconGood)
        {
            m_uiIcon.spriteName = iconName;
        }
        m_uiIcon.gameObject.SetActive(isIconGood);
    }

    /// <summary>
    /// Strips the two-character "&lt;f" and the "&gt;": for "&lt;f12&gt;", length 5 minus 3 leaves
    /// "12", which parses as 12.
    /// </summary>
    private int GetFaceId(string separator)
    {
        int start = "<f".Length;
        int end = ">".Length;
        int s = start;
        int l = separator.Length - start - end;
        string faceId = separator.Substring(s, l);
        int retFaceId = int.Parse(faceId);
        return retFaceId;
    }
}
