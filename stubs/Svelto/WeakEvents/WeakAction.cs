// Stand-in for the Svelto framework (Svelto.WeakEvents): a callback that does not keep its target alive. src/ names the type in signatures only and calls none of its members.
namespace Svelto.WeakEvents
{
    public class WeakAction<T1>
    {
    }
}
