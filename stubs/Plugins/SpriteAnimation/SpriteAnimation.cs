// Stand-in for the SpriteAnimation frame-animation component: Play starts nothing, as no sprite
// frames are shown.
using UnityEngine;

public class SpriteAnimation : MonoBehaviour
{
    public void Play()
    {
    }
}
