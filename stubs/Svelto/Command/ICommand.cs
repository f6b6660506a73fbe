// Stand-in for the Svelto framework (Svelto.Command): the command contracts. Written from the calls in src/.
namespace Svelto.Command
{
    public interface ICommand
    {
        void Execute();
    }

    /// <summary>A command that takes one dependency before it runs: Inject(dependency) then Execute().</summary>
    public interface IInjectableCommand<T> : ICommand
    {
        ICommand Inject(T dependency);
    }
}
