using UnityEngine;

public static class UIUtil
{
    public static void SetSprite(UISprite sprite, string spriteName)
    {
        SetSprite(sprite, spriteName, null);
    }

    /// <summary>
    /// Shows spriteName when the sprite's atlas has it, else defaultName; with neither in the atlas
    /// the sprite keeps what it shows.
    /// </summary>
    public static void SetSprite(UISprite sprite, string spriteName, string defaultName)
    {
        if (sprite == null)
        {
            return;
        }

        if (HasSprite(sprite, spriteName))
        {
            sprite.spriteName = spriteName;
        }
        else if (HasSprite(sprite, defaultName))
        {
            sprite.spriteName = defaultName;
        }
    }

    static bool HasSprite(UISprite sprite, string spriteName)
    {
        if (string.IsNullOrEmpty(spriteName))
        {
            return false;
        }
        return sprite.atlas != null && sprite.atlas.GetSprite(spriteName) != null;
    }
}
