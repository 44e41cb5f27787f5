/*
 * On click, asks the GooglePlus singleton to start the Android login and logs any UnityException
 * as a warning.
 */
using UnityEngine;

public class GoogleTest : MonoBehaviour {

    void OnClick()
    {
        try
        {
            GooglePlus.Instance.CallAndroidLogin();
        }
        catch (UnityException ex)
        {
            Debug.LogWarning("------------PlayGameServices.showAchievements " + ex);
        }

    }
}
