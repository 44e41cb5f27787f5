/*
 * Fills one preview entry with a sprite name and label text, falling back to a fixed icon sprite
 * when the name is null or empty.
 */
using UnityEngine;

public class SpecialPreviewItem : MonoBehaviour
{
    public UISprite sprite;
    public UILabel label;

    public void SetSpecialPreview(string spriteName, string specialName)
    {
        if (string.IsNullOrEmpty(spriteName))
        {
            sprite.spriteName = "talent_icon_00";
        }
        else
        {
            sprite.spriteName = spriteName;
        }
        
        label.text = specialName;
    }
}
