// Stand-in for the tweening library (DG.Tweening): a tween of one value. Written from the calls in src/.
namespace DG.Tweening
{
    /// <summary>A tween of one value, made by <see cref="DOTween.To"/>; it sets its end value at once.</summary>
    public class Tweener : Tween
    {
    }
}
