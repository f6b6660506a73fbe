// Stand-in for the tweening library (DG.Tweening.Core): the getter and setter a tween reads and writes its value through. Written from the calls in src/.
namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}
