// Stand-in for NGUI 2.x UISpriteAnimation: would cycle its sprite through the atlas sprites named
// namePrefix*; without atlas frames it only holds its settings.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    public string namePrefix = "";
    public bool loop = true;

    // Would restart at the first frame.
    public void Reset()
    {
    }
}
