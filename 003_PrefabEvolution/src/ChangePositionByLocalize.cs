/*
 * Each time the object is enabled, sets its local position from the inspector value for
 * Localization's current language, leaving it unchanged for any language other than "English" or
 * "Chinese".
 */
using UnityEngine;
using System.Collections.Generic;

public class ChangePositionByLocalize : MonoBehaviour {

    public Vector3 englishLocalPosition;

    public Vector3 chineseLocalPosition;

    private static Dictionary<string, int> ev;

	void OnEnable()
	{
        switch (Localization.instance.currentLanguage)
        {
            case "English":
               transform.localPosition = englishLocalPosition;
                break;
            case "Chinese":
                 transform.localPosition = chineseLocalPosition;
                break;
        }
	}
}
