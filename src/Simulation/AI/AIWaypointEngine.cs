using Svelto.ECS;
using Svelto.DataStructures;
using BehaviorDesigner.Runtime;
using Simulation.SinglePlayer;

namespace Simulation.AI
{
    /// <summary>
    /// This engine populates the path waypoints required by NPC AI paths
    /// </summary>
    public class AIWaypointEngine : SingleEntityViewEngine<AIAgentDataComponentsNode>, IQueryingEntityViewEngine
    {
        private IEntityViewsDB _entityViewsDb;
        
        /// <summary>
        /// Assigned through IQueryingEntityViewEngine; only this engine reads it.
        /// </summary>
        public IEntityViewsDB entityViewsDB
        {
            set { _entityViewsDb = value; }
            private get { return _entityViewsDb; }
        }

        public void Ready()
        {
        }

        protected override void Add(AIAgentDataComponentsNode entityView)
        {
            AddPathToWaypointLibrary(entityView);
        }

        protected override void Remove(AIAgentDataComponentsNode entityView)
        {
        }
	

        /// <summary>
        /// Runs once per agent as it is added; its waypoints are not refreshed later.
        /// </summary>
        private void AddPathToWaypointLibrary(AIAgentDataComponentsNode node)
        {
           //Get waypoints
            PathNode[] waypoints = GetWaypointsForNPCTeam(node.aiBotIdData.teamId);
           
            //Update behaviour tree with paths for behaviour trees to consume for NPC pursuit behaviours
            SharedVariable patrolPathsVariable = node.agentBehaviorTreeComponent.aiAgentBehaviorTree.GetVariable(StringLookup.Get(115435242));
            // If no waypoint view matches the team, null is written to the tree variable.
            patrolPathsVariable.SetValue(waypoints);
        }
        
        private PathNode[] GetWaypointsForNPCTeam(int teamId)
        {
            //Find a list with the path data for the NPCs
            var entityViews = entityViewsDB.QueryEntityViews<WaypointEntityView>();

            //find the path for that specific team
            for (int i = 0; i < entityViews.Count; i++)
            {
                var npcWayPointContextHolderEngine = entityViews[i];
                // The first view whose team id matches wins; later views for the same team are
                // ignored.
                if (npcWayPointContextHolderEngine.contextHolder.NPCTeamId == teamId)
                {
                    return npcWayPointContextHolderEngine.contextHolder.Paths;
                }
            }
            
            //Otherwise
            return null;
        }
    }
}
