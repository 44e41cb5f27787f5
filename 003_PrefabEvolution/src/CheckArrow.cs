/*
 * Hides the previous and next arrow sprites when the controller type is touch screen and shows
 * them for any other type. The check runs again on enable and whenever the controller type
 * changes.
 */
using UnityEngine;
using static GameCore;
/// <summary>
/// Visually display the drection of arrow
/// </summary>
public class CheckArrow : MonoBehaviour 
{
    public UISprite previousIcon;
    public UISprite nextIcon;

	void Awake () 
    {
	
	}

    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable means a disabled arrow does not react to
        // controller changes.
        NibiruObject.Instance.onControllerTypeChange += OnControllerTypeChange;
        CheckArrowState();
    }

    void OnDisable()
    {
        NibiruObject.Instance.onControllerTypeChange -= OnControllerTypeChange;
    }
    private void OnControllerTypeChange(Devices.ControllerTypes type)
    {
        CheckArrowState();
    }
    void CheckArrowState()
    {
        // With Config.DebugControlLabel set, the arrows keep whatever state they already have.
        if (Config.DebugControlLabel) return;
        if(Devices.ControllerType == Devices.ControllerTypes.TouchScreen)
        {
            if(null != previousIcon)
            {
                previousIcon.gameObject.SetActive(false);
            }
            if (null != nextIcon)
            {
                nextIcon.gameObject.SetActive(false);
            }

        }
        else
        {
            if (null != previousIcon)
            {
                previousIcon.gameObject.SetActive(true);
            }
            if (null != nextIcon)
            {
                nextIcon.gameObject.SetActive(true);
            }

        }
    }
}
