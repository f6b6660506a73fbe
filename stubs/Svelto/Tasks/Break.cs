// Stand-in for the Svelto framework (Svelto.Tasks): the value a task yields to end itself. Written from the calls in src/.
namespace Svelto.Tasks
{
    /// <summary>Yielded by a routine to end it and every routine that waits on it (see TaskStepper).</summary>
    public sealed class Break
    {
        public static readonly Break It = new Break();

        Break()
        {
        }
    }
}
