// Stand-in for NGUI 2.x UISprite: a widget showing a named sprite of an atlas (nothing is drawn).
using UnityEngine;

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;
    public float fillAmount = 1f;

    // The atlas entry for spriteName, or null when there is no atlas or no such sprite.
    public UIAtlas.Sprite GetAtlasSprite()
    {
        return atlas != null ? atlas.GetSprite(spriteName) : null;
    }
}
