// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime.Tasks): the status a task answers. Written from the calls in src/.
namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus
    {
        Inactive,
        Failure,
        Success,
        Running,
    }
}
