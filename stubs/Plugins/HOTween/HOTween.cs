// Stand-in for Holoville's HOTween tweening engine: To() sets the end value at once instead of
// tweening over the duration.
using System;

namespace Holoville.HOTween
{
    public static class HOTween
    {
        public static void To(object target, float duration, string property, object endValue)
        {
            target.GetType().GetProperty(property).SetValue(target, endValue, null);
        }
    }
}
