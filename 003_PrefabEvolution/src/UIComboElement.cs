/*
 * A combo-section tab that shows its panel when its section is selected. On click it sets the
 * manager's current section. On the manager's event, the matching element checks its mark and
 * slides targetGameObj to showPosition. Every other element slides its target to hidePosition and
 * deactivates it when the tween finishes.
 */
using UnityEngine;

public class UIComboElement : MonoBehaviour {

    public UIComboSelectedMgr.ComboSection comboSection;
    public GameObject targetGameObj;
    public GameObject checkMark;
    public Vector3 showPosition;
    public Vector3 hidePosition;
    public float duration = 0.2f;

    public LableController labelControlObj;
	// Use this for initialization
	void Start () {
        // Subscribing in Start requires UIComboSelectedMgr.Instance, which the manager assigns in
        // its Awake.
        UIComboSelectedMgr.Instance.OnComboSectionSelected += OnComboSectionSelected;
	}

    void OnDestroy()
    {
        UIComboSelectedMgr.Instance.OnComboSectionSelected -= OnComboSectionSelected;
    }

    void OnComboSectionSelected(UIComboSelectedMgr.ComboSection section)
    {
        bool isFocuse = comboSection == section;
        SetCheck(isFocuse);

        if (isFocuse)
        {
            targetGameObj.SetActive(isFocuse);
            TweenPosition.Begin(targetGameObj, duration, showPosition);
        } 
        else
        {
            TweenPosition position = TweenPosition.Begin(targetGameObj, duration, hidePosition);
            // The target stays active during the hide tween and is switched off only in
            // OnPositionFinish.
            position.onFinished += OnPositionFinish;
        } 
    }

    void OnPositionFinish(UITweener tween)
    {
        targetGameObj.SetActive(false);
    }

    void OnClick()
    {
        // Setting the property raises OnComboSectionSelected only when the section actually
        // changes.
        UIComboSelectedMgr.Instance.CurrentSelectComboSection = comboSection;
    }

    void SetCheck(bool isFocuse)
    {
        if(labelControlObj != null)
        {
            labelControlObj.SetChecked(isFocuse);
        }
        checkMark.SetActive(isFocuse);
    }
}
