// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime.Tasks): a task that checks. Written from the calls in src/.
namespace BehaviorDesigner.Runtime.Tasks
{
    /// <summary>A leaf task that checks a condition and answers Success or Failure.</summary>
    public abstract class Conditional : Task
    {
    }
}
