/*
 * An engine type with no members; it holds no state and runs nothing.
 */
using Svelto.ECS;

namespace Simulation.Hardware.Cosmetic
{
    internal sealed class ExhaustEffectEngine : IEngine
    {
    }
}
