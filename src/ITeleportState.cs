/*
 * Teleport started and ended dispatchers with int payloads, plus a writable destination, distance,
 * timer and activated flag.
 */
using Svelto.ECS.Legacy;

interface ITeleportState
{
    Dispatcher<ITeleportState, int> teleportStarted { get; }
    Dispatcher<ITeleportState, int> teleportEnded { get; }

    UnityEngine.Vector3 destination { get; set; }

    float distance { get; set; }

    float teleportTimer { get; set; }

    bool teleportActivated { get; set; }
}
