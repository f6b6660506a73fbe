namespace Simulation.SinglePlayer
{
    /// <summary>
    /// The nav mesh agent and area type of an AI agent: the spawn's guess until the behaviour tree
    /// confirms the type.
    /// </summary>
    internal sealed class NavMeshTypeDataImplementor
    {
        public NavMeshAgentType agentType;
        public NavMeshAreaType areaType;
        public bool isTypeConfirmed;

        public NavMeshTypeDataImplementor(NavMeshAgentType agentType, NavMeshAreaType areaType)
        {
            this.agentType = agentType;
            this.areaType = areaType;
        }
    }
}
