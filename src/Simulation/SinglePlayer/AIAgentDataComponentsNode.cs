using Svelto.ECS;

namespace Simulation.SinglePlayer
{
    /// <summary>
    /// The components of one AI agent that the behaviour-tree tasks and the waypoint engine read.
    /// </summary>
    public sealed class AIAgentDataComponentsNode : EntityView
    {
        public IAIBotIdDataComponent aiBotIdData;
        public IBehaviorTreeComponent agentBehaviorTreeComponent;
        public IAIInputWrapper aiInputWrapper;
        internal IAIGameObjectMovementDataComponent aiMovementData;
        internal NavMeshTypeDataImplementor navMeshTypeDataComponent;
        internal ISelectedWeaponComponent selectedWeaponComponent;
        internal Simulation.Hardware.IMachineOwnerComponent ownerTeamComponent;
    }
}
