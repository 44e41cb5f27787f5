/*
 * Sort header button for one OpponentList column. Clicking the active column flips its direction.
 * Clicking another column makes that one active with its own remembered direction. Either way the
 * list's orderBy and asc are set and Sort rebuilds it. Update drops the active style when another
 * header takes over, and UpdateStyle shows the selected color and arrow only while active.
 */
using UnityEngine;

/// <summary>
/// Opponent selection sort.
/// 
/// only two states: asc & desc
/// </summary>
public class OpponentSelectionSort : MonoBehaviour {
    public OpponentList list;
    public UISprite orderSprite;
    public UIWidget widget;
    public UISprite frameSprite;
    public OpponentList.OrderByType orderBy;
    public string normalSprite;
    public string focusSprite;

    public bool defaultAsc = true;
    public Color selectedColor = Color.green;

    private bool _active = false;
    private bool _asc = true;
    private Color _originalColor;

    public bool asc { get { return _asc; } }

	void Awake () {
        if (widget == null)
        {
            widget = GetComponent<UIWidget>();
        }
        if (widget != null)
        {
            _originalColor = widget.color;
        }

        // A header whose column is already the list's order starts active with the list's
        // direction; the others start inactive with defaultAsc.
        if (list.orderBy == orderBy)
        {
            _asc = list.asc;
            _active = true;
        }
        else
        {
            _asc = defaultAsc;
            _active = false;
        }

        UpdateStyle();
	}
	
	void Update () {
        if (_active && list.orderBy != orderBy) {
            _active = false;
            UpdateStyle();
        }
	}

    void OnClick()
    {
        if (list.orderBy == orderBy) 
        {
            _asc = !_asc;
        }
        else
        {
            list.orderBy = orderBy;
        }

        list.asc = _asc;
        list.Sort();

        _active = true;
        UpdateStyle();
    }

    void OnFocus(bool focus)
    {
        if(frameSprite != null)
        {
            frameSprite.spriteName = focus ? focusSprite : normalSprite;
        }
    }

    /// <summary>
    /// Confirm acts exactly like a click.
    /// </summary>
    void OnConfirm()
    {
        OnClick();
    }

    private void UpdateStyle()
    {
        if ( widget )
        {
            widget.color = _active ? selectedColor : _originalColor;
        }

        if (orderSprite != null)
        {
            orderSprite.enabled = _active;
            orderSprite.spriteName = _asc ? "arrow_up" : "arrow_down";
        }
    }
}
