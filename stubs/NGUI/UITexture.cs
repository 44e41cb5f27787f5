// Stand-in for NGUI 2.x UITexture: a widget showing a whole texture (nothing is drawn).
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture mainTexture;
}
