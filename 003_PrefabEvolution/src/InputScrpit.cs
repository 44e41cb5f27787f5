/*
 * Clicking this object gives input focus to the linked UIInput.
 */
using UnityEngine;

public class InputScrpit : MonoBehaviour
{
    public UIInput input;

    void OnClick()
    {
        input.selected = true;
    }
}
