using Svelto.ECS;

namespace Simulation.Hardware
{
    internal sealed class MachineMotorDetectionEngine : IEngine
    {
    }
}
