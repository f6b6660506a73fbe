// Stand-in for the Svelto framework (Svelto.WeakEvents): an event whose listeners are held weakly. src/ names the type in signatures only and calls none of its members.
namespace Svelto.WeakEvents
{
    public class WeakEvent
    {
    }
}
