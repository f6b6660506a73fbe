/*
 * Keeps, per team id, five separate multicast lists of parameterless base-event handlers, plus one
 * list of base-state handlers taking an int and a bool that belongs to no team. Each Add/Remove
 * pair edits only its own dictionary and team, so a handler added for team 1 is never reached
 * through team 2. No team needs setup, because the first add for a team creates its entry.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Per-team listeners of the base events: the beam animation playing and rewinding, the penalty
/// particles, notices and warnings.
/// </summary>
internal sealed class EventRegistry
{
    /// <summary>
    /// Each event kind has its own delegate type, so a PlayAnimationHandler cannot be passed where
    /// a ParticleHandler is expected.
    /// </summary>
    public delegate void PlayAnimationHandler();
    public delegate void RewindAnimationHandler();
    public delegate void ParticleHandler();
    public delegate void BaseNoticeHandler();
    public delegate void BaseWarningHandler();

    /// <summary>
    /// Maps a team id to its combined handlers, with one map per event kind. Removal never deletes
    /// a key, so an entry can hold null once all its handlers are gone.
    /// </summary>
    readonly Dictionary<int, PlayAnimationHandler> _playAnimation = new Dictionary<int, PlayAnimationHandler>();
    readonly Dictionary<int, RewindAnimationHandler> _rewindAnimation = new Dictionary<int, RewindAnimationHandler>();
    readonly Dictionary<int, ParticleHandler> _particle = new Dictionary<int, ParticleHandler>();
    readonly Dictionary<int, BaseNoticeHandler> _notice = new Dictionary<int, BaseNoticeHandler>();
    readonly Dictionary<int, BaseWarningHandler> _warning = new Dictionary<int, BaseWarningHandler>();

    /// <summary>
    /// This list is not keyed by team. It starts null, and += builds the multicast list from null.
    /// </summary>
    Action<int, bool> _baseStateChanged;

    /// <summary>
    /// Adds a listener of a base changing owner team or the player entering or leaving it.
    /// </summary>
    public void AddBaseStateChangedListener(Action<int, bool> handler)
    {
        _baseStateChanged += handler;
    }

    public void AddPlayAnimationListener(int teamId, PlayAnimationHandler handler)
    {
        PlayAnimationHandler handlers;
        _playAnimation.TryGetValue(teamId, out handlers);
        // On a team's first add, TryGetValue leaves handlers null, and null + handler is the
        // handler alone, so the entry is created. For example, adding A and then B for team 3
        // stores A+B. Adding the same handler twice registers it twice.
        _playAnimation[teamId] = handlers + handler;
    }

    public void RemovePlayAnimationListener(int teamId, PlayAnimationHandler handler)
    {
        PlayAnimationHandler handlers;
        // Only teams that already have an entry are touched. Subtracting removes the last
        // occurrence of the handler, leaves the list unchanged if the handler is absent, and
        // stores null when none remain.
        if (_playAnimation.TryGetValue(teamId, out handlers))
            _playAnimation[teamId] = handlers - handler;
    }

    public void AddRewindAnimationListener(int teamId, RewindAnimationHandler handler)
    {
        RewindAnimationHandler handlers;
        _rewindAnimation.TryGetValue(teamId, out handlers);
        _rewindAnimation[teamId] = handlers + handler;
    }

    public void RemoveRewindAnimationListener(int teamId, RewindAnimationHandler handler)
    {
        RewindAnimationHandler handlers;
        if (_rewindAnimation.TryGetValue(teamId, out handlers))
            _rewindAnimation[teamId] = handlers - handler;
    }

    public void AddParticleListener(int teamId, ParticleHandler handler)
    {
        ParticleHandler handlers;
        _particle.TryGetValue(teamId, out handlers);
        _particle[teamId] = handlers + handler;
    }

    public void RemoveParticleListener(int teamId, ParticleHandler handler)
    {
        ParticleHandler handlers;
        if (_particle.TryGetValue(teamId, out handlers))
            _particle[teamId] = handlers - handler;
    }

    public void AddNoticeListener(int teamId, BaseNoticeHandler handler)
    {
        BaseNoticeHandler handlers;
        _notice.TryGetValue(teamId, out handlers);
        _notice[teamId] = handlers + handler;
    }

    public void RemoveNoticeListener(int teamId, BaseNoticeHandler handler)
    {
        BaseNoticeHandler handlers;
        if (_notice.TryGetValue(teamId, out handlers))
            _notice[teamId] = handlers - handler;
    }

    public void AddWarningListener(int teamId, BaseWarningHandler handler)
    {
        BaseWarningHandler handlers;
        _warning.TryGetValue(teamId, out handlers);
        _warning[teamId] = handlers + handler;
    }

    public void RemoveWarningListener(int teamId, BaseWarningHandler handler)
    {
        BaseWarningHandler handlers;
        if (_warning.TryGetValue(teamId, out handlers))
            _warning[teamId] = handlers - handler;
    }
}
