// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime.Tasks): a task that acts. Written from the calls in src/.
namespace BehaviorDesigner.Runtime.Tasks
{
    /// <summary>A leaf task that does something (moves, sets values).</summary>
    public abstract class Action : Task
    {
    }
}
