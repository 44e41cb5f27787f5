// Stand-in for the NGUI HUD Text add-on's HUDText: floating text entries; the stand-in shows
// none, so Add creates nothing.
using UnityEngine;

public class HUDText : MonoBehaviour
{
    public void Add(object obj, Color c, float stayDuration)
    {
    }
}
