// Stand-in for Unity's UnityEngine.QualitySettings: stores the chosen quality level.
using System;

namespace UnityEngine
{
    public static class QualitySettings
    {
        private static int s_level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            s_level = index;
        }
    }
}
