using UnityEngine;

/// <summary>
/// Runs a remote machine's updater on each physics step while enabled.
/// </summary>
internal sealed class RemoteMachineTicker : MonoBehaviour
{
    public RemoteMachineUpdater updater;

    void FixedUpdate()
    {
        if (updater != null)
            updater.Tick();
    }
}
