// Stand-in for Unity's UnityEngine.QualitySettings: a quality level can be chosen; nothing is rendered, so it changes nothing.
using System;

namespace UnityEngine
{
    public static class QualitySettings
    {
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
        }
    }
}
