// Stand-in for the Svelto framework (Svelto.Ticker.Legacy): the common base of the tickable kinds. Written from the calls in src/.
namespace Svelto.Ticker.Legacy
{
    /// <summary>What ITicker.Add takes; the ticker calls whichever of ITickable, ILateTickable and IPhysicallyTickable the object implements.</summary>
    public interface ITickableBase
    {
    }
}
