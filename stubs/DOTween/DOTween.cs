// Stand-in for the tweening library (DG.Tweening): making tweens and sequences. Tweens do not animate: each sets its end value at once.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return new Sequence();
        }

        /// <summary>
        /// A tween of a float from its current value to endValue over duration seconds. This
        /// stand-in does not animate: the setter is called with endValue at once and the tween is
        /// complete when returned.
        /// </summary>
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            var tween = new Tweener { Duration = duration };
            setter(endValue);
            tween.IsComplete = true;
            return tween;
        }
    }
}
