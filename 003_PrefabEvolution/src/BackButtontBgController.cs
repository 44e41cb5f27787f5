/*
 * Each time it is enabled, shows back_button_02 at scale (77, 70, 1) if the previous screen was
 * Main, and back_button at (64, 74, 1) otherwise.
 */
using UnityEngine;

/// <summary>
/// Back button controller.
/// </summary>
public class BackButtontBgController : MonoBehaviour
{
    public UISprite backgroundSprite;

    private const string spriteName1 = "back_button_02";

    private const string spriteName2 = "back_button";

    public bool dialog;

    public Vector3 vector1 = new Vector3(64,74,1);

    public Vector3 vector2 = new Vector3(77, 70, 1);

    void OnEnable()
    {
        bool bigger = Check();

        backgroundSprite.spriteName = bigger ? spriteName1 : spriteName2;

        backgroundSprite.transform.localScale =
            bigger ? vector2 : vector1;
    }

    private bool Check()
    {
        // Dialogs read GetPrevScreen and other screens read PreviousScreen; whichever value is
        // read must be Main for the larger look.
        if (dialog && TUIScreenMgr.Instance.GetPrevScreen() ==UIObjects.UIScreen.Main)
        {
           return true;
        }
        if (!dialog && TUIScreenMgr.Instance.PreviousScreen == UIObjects.UIScreen.Main)
        {
            return true;
        }
        return false;
    }
}
