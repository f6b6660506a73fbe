/*
 * Server-side data on a team base, holding its team id and the sphere collider of its threat zone.
 */
using UnityEngine;

namespace GameServer {
	
public sealed class TeamBaseBehaviourServer : MonoBehaviour 
{
   public int teamId;

   public SphereCollider ThreatZoneRadius;

}
    
}
