// Stand-in for Unity's UnityEngine.HideFlags: the editor flags of an object (Object.hideFlags); none is named by the game.
using System;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
    }
}
