using UnityEngine;

/// <summary>
/// One aniform card on the aniform selection screen. Focusing or clicking it makes its aniform
/// the one shown and created; the focused card is scaled up.
/// </summary>
public class MonsterItem : MonoBehaviour
{
    public int index;
    public int itemIndex;
    public int skin = 1;

    public Transform card;
    public Vector3 focusedScale = new Vector3(1.1f, 1.1f, 1f);
    public float duration = 0.2f;

    private Vector3 m_scale;
    private bool m_scaleSaved = false;

    void Awake()
    {
        SaveScale();
    }

    /// <summary>
    /// Makes the first card the selected one when the list is built.
    /// </summary>
    public void InitFocus()
    {
        Select();
    }

    void OnFocus(bool focus)
    {
        if (focus)
        {
            Select();
        }
    }

    void OnClick()
    {
        SoundMgr.PlayClickButtonSound();
        Select();
    }

    private void Select()
    {
        InitMonsterPoolNew.Instance.MoveFocusTo(itemIndex);
        InitMonsterObject.Instance.ChangeMonster(index, itemIndex, skin);
    }

    public void FocusAnimation()
    {
        SaveScale();
        TweenScale.Begin(CardObject, duration, Vector3.Scale(m_scale, focusedScale));
    }

    public void ResetItem()
    {
        SaveScale();
        TweenScale.Begin(CardObject, duration, m_scale);
    }

    private GameObject CardObject
    {
        get { return card != null ? card.gameObject : gameObject; }
    }

    private void SaveScale()
    {
        if (m_scaleSaved)
        {
            return;
        }
        m_scale = CardObject.transform.localScale;
        m_scaleSaved = true;
    }
}
