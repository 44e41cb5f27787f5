// Stand-in for NGUI 2.x UIRoot: the top of a UI hierarchy; either follows the screen height
// (automatic) or uses manualHeight as its virtual height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public bool automatic = true;
    public int manualHeight = 720;

    public int activeHeight
    {
        get { return automatic ? Screen.height : manualHeight; }
    }

    // Virtual units per screen pixel.
    public float pixelSizeAdjustment
    {
        get
        {
            int height = Screen.height;
            return height > 0 ? (float)activeHeight / height : 1f;
        }
    }
}
