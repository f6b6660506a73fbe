// Stand-in for the Svelto framework (Svelto.Tasks): the task interfaces. Written from the calls in src/.
namespace Svelto.Tasks
{
    /// <summary>Something that finishes at some point; a routine waits until isDone is true.</summary>
    public interface IAbstractTask
    {
        bool isDone { get; }
    }

    /// <summary>A task that is started by calling Execute once; it is finished when isDone is true.</summary>
    public interface ITask : IAbstractTask
    {
        void Execute();
    }
}
