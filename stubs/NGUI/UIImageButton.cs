// Stand-in for NGUI 2.x UIImageButton: a button that swaps sprites on hover/press; the game only
// enables and disables it.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
}
