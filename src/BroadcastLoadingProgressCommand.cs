/*
 * Stores a ScoreChangedCommandData through WithProgress and, when executed, routes it over the
 * injected EventBroadcaster as a BroadcastLoadingProgress event. Execute sends whatever
 * WithProgress last stored, or null if it was never called.
 */
using RCNetwork.Events;
using RC.Server;
using Scoring;
using SocialServiceLayer.Photon;
using SocialServiceLayer.Common;
using Svelto.Command;
using Svelto.IoC;

sealed class BroadcastLoadingProgressCommand : ICommand
{
    [Inject]
    public EventBroadcaster EventDispatcher
    {
        private get;

        set;
    }

    public ICommand WithProgress(ScoreChangedCommandData data)
    {
        progress = data;
        return this;
    }

    public void Execute()
    {
        EventDispatcher.RouteEvent(NetworkEvent.BroadcastLoadingProgress, progress);
    }

    ScoreChangedCommandData progress;
}
