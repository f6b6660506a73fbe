/*
 * Plays named Fabric sound events one at a time and holds back requests that can't play yet. Post
 * plays a name at once when allowed and otherwise queues it. Nothing plays until a world-switch
 * notification has arrived, and nothing starts while the last started event is still active.
 */
using System.Collections.Generic;
using Fabric;
using UnityEngine;

internal sealed class SoundEventQueue : Svelto.Ticker.Legacy.ITickable, Svelto.IoC.IInitialize, Svelto.Context.IWaitForFrameworkDestruction, Svelto.Ticker.Legacy.ITickableBase {
    private struct QueuedEvent {
        public readonly string Name;

        public readonly float QueuedAt;

        public QueuedEvent(string name) {
            Name = name;QueuedAt = UnityEngine.Time.time;
        }
        public bool IsExpired() => (UnityEngine.Time.time - QueuedAt) > 30f;
    }
    [Svelto.IoC.Inject]
    internal GameModeService WorldSwitchSource { private get; set; }
    string currentEvent; bool worldSwitched;
    Queue<QueuedEvent> pendingEvents = new Queue<QueuedEvent>();
    public SoundEventQueue() {
    }

    public void OnDependenciesInjected() => WorldSwitchSource.AddWorldSwitchListener(new System.Action<WorldSwitchMode>(this.OnWorldSwitch));
    public void OnFrameworkDestroyed() => WorldSwitchSource.RemoveWorldSwitchListener(new System.Action<WorldSwitchMode>(this.OnWorldSwitch));
    void OnWorldSwitch(WorldSwitchMode _) => worldSwitched = true;

    /// <summary>
    /// Retries only the oldest entry and drops it once it plays or is over 30 seconds old, so later
    /// names wait behind it.
    /// </summary>
    public void Tick(float _) {
        if (pendingEvents.Count > 0) {
            QueuedEvent request = pendingEvents.Peek();
            if (this.TryPlay(request.Name) || request.IsExpired()) {
                pendingEvents.Dequeue();
            }
        }
    }
    public void Post(string eventName) {
        bool flag = this.TryPlay(eventName);
        if (!flag) {
            pendingEvents.Enqueue(new QueuedEvent(eventName));
        }
    }

    bool TryPlay(string eventName) {
        // Refuses while the previous event is active or before any world switch; on success it
        // records the name for later checks.
        bool flag = currentEvent != null && EventManager.Instance.IsEventActive(currentEvent, null);
        if (flag) {
            return false;
        }
        if (!worldSwitched) {
            return false;
        }
        currentEvent = eventName;
        EventManager.Instance.PostEvent(eventName, EventAction.PlaySound);
        return true;
    }
    /// <summary>
    /// Clears pending requests, then stops the current event only if Fabric reports it still
    /// active.
    /// </summary>
    internal void StopAll() {
        pendingEvents.Clear();
        bool flag = currentEvent != null && EventManager.Instance.IsEventActive(currentEvent, null);
        if (flag) {
            EventManager.Instance.PostEvent(currentEvent, EventAction.StopSound);
        }
    }
}
