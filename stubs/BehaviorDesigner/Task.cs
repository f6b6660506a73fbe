// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime.Tasks): the base of every task. Written from the calls in src/.
namespace BehaviorDesigner.Runtime.Tasks
{
    /// <summary>
    /// One node of a behaviour tree. The tree calls <see cref="OnAwake"/> once, then
    /// <see cref="OnStart"/> when the task begins a run, <see cref="OnUpdate"/> each tick while it
    /// runs, and <see cref="OnEnd"/> when it finishes (any status but Running).
    /// </summary>
    public abstract class Task
    {
        public virtual void OnAwake()
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual TaskStatus OnUpdate()
        {
            return TaskStatus.Success;
        }

        public virtual void OnEnd()
        {
        }
    }
}
