// Stand-in for the Svelto framework (Svelto.ES.Legacy): the legacy component marker. Written from the calls in src/.
namespace Svelto.ES.Legacy
{
    /// <summary>Anything handed to the legacy engines root; engines take it when one of their AcceptedComponents matches it.</summary>
    public interface IComponent
    {
    }
}
