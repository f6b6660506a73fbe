// Stand-in for the Svelto framework (Svelto.ES.Legacy): the legacy engines root contract. Written from the calls in src/.
namespace Svelto.ES.Legacy
{
    /// <summary>Engines are added once; components enter and leave through the IEntitySystemContext calls.</summary>
    public interface IEnginesRoot : IEntitySystemContext
    {
        void AddEngine(IEngine engine);
    }
}
