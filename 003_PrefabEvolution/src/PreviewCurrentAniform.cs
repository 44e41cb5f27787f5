/*
 * While enabled, shows the shared PreviewStage in previewCameraRect at previewScale and loads the
 * current character's type and skin, or unloads any model when there is no current character;
 * disabling hides the stage.
 */
using UnityEngine;

public class PreviewCurrentAniform : MonoBehaviour
{

    public Rect previewCameraRect;
    public bool showTray;

    public float previewScale = 1.25f;

    void OnEnable()
    {
        PreviewStage.Instance.Show(previewCameraRect, previewScale,GameQualities.LargeModelResolution, showTray);

        var character = PlayerDataMgr.Instance.CurrentCharacterWrapper;

        if (character != null) 
		{
            PreviewStage.Instance.LoadCharacter(character.TypeIndex, character.Skin);
        } else {
            PreviewStage.Instance.UnloadCharacter(true);
        }
    }

    void OnDisable()
    {
        PreviewStage.Instance.Hide();
    }
}
