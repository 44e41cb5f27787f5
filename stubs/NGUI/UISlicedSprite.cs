// Stand-in for NGUI 2.x UISlicedSprite: a nine-sliced UISprite; nothing differs without a renderer.
public class UISlicedSprite : UISprite
{
}
