// Stand-in for the Svelto framework (Svelto.Command): the command factory contract. Written from the calls in src/.
namespace Svelto.Command
{
    public interface ICommandFactory
    {
        /// <summary>Creates a new command of type T and injects its dependencies.</summary>
        T Build<T>();
    }
}
