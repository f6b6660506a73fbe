/*
 * Plays and stops Fabric sound events in response to per-team gameplay callbacks from
 * EventRegistry. Once injection completes it subscribes handlers for every id returned by the
 * player session, choosing the own set when the id equals the user id and the enemy set otherwise.
 * Animation play and rewind callbacks move a shared counter that drives one looping cue, while
 * warning callbacks are throttled by two-second cooldowns run as tasks. When the game-done change
 * fires, the handlers are removed and the cues are stopped.
 */
using System;
using System.Collections;
using Fabric;
using Svelto.Context;
using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;

internal sealed class AudioCueController : IInitialize, IWaitForFrameworkDestruction
{
  [Inject]
  public ConfigData Configuration { private get; set; }

  [Inject]
  public EventRegistry Callbacks { private get; set; }

  [Inject]
  public FrameworkEventBus FrameworkEvents { get; set; }

  [Inject]
  public PlayerSession TeamData { private get; set; }

  /// <summary>
  /// Number of animations played minus those rewound, across all teams; UpdateLoopCue reads it to
  /// decide whether the looping cue should run.
  /// </summary>
  private int ActiveCount { get; set; }

  /// <summary>
  /// Records whether the looping cue was last started, so UpdateLoopCue posts play and stop only on
  /// a change rather than on every callback.
  /// </summary>
  private bool IsLoopPlaying { get; set; }

  /// <summary>
  /// Seconds left before OnOwnWarning may play again; above zero means a cooldown is running.
  /// </summary>
  private float WarningCooldown { get; set; }

  /// <summary>
  /// Same throttle as WarningCooldown, used by OnEnemyAlert.
  /// </summary>
  private float AlertCooldown { get; set; }

  private void RegisterCallbacks()
  {
    // The id compared against each team id to pick the own or enemy handler set.
    uint myTeamId = this.TeamData.GetUserId();
    foreach (int teamId in this.TeamData.GetUniqueIds())
    {
      if (teamId == myTeamId)
      {
        this.Callbacks.AddPlayAnimationListener(teamId, new EventRegistry.PlayAnimationHandler(this.OnOwnAnimationPlayed));
        this.Callbacks.AddRewindAnimationListener(teamId, new EventRegistry.RewindAnimationHandler(this.OnOwnAnimationRewound));
        this.Callbacks.AddParticleListener(teamId, new EventRegistry.ParticleHandler(this.OnOwnParticle));
        this.Callbacks.AddNoticeListener(teamId, new EventRegistry.BaseNoticeHandler(this.OnOwnNotice));
        this.Callbacks.AddWarningListener(teamId, new EventRegistry.BaseWarningHandler(this.OnOwnWarning));
      }
      else
      {
        this.Callbacks.AddPlayAnimationListener(teamId, new EventRegistry.PlayAnimationHandler(this.OnEnemyAnimationPlayed));
        this.Callbacks.AddRewindAnimationListener(teamId, new EventRegistry.RewindAnimationHandler(this.OnEnemyAnimationRewound));
        this.Callbacks.AddParticleListener(teamId, new EventRegistry.ParticleHandler(this.OnEnemyParticle));
        this.Callbacks.AddNoticeListener(teamId, new EventRegistry.BaseNoticeHandler(this.OnEnemyNotice));
        this.Callbacks.AddWarningListener(teamId, new EventRegistry.BaseWarningHandler(this.OnEnemyAlert));
      }
    }
  }

  /// <summary>
  /// Mirrors RegisterCallbacks, removing the same handler for each id, so the two must stay in step
  /// when a handler is added or changed.
  /// </summary>
  private void UnregisterCallbacks()
  {
    uint myTeamId = this.TeamData.GetUserId();
    foreach (int teamId in this.TeamData.GetUniqueIds())
    {
      if (teamId == myTeamId)
      {
        this.Callbacks.RemovePlayAnimationListener(teamId, new EventRegistry.PlayAnimationHandler(this.OnOwnAnimationPlayed));
        this.Callbacks.RemoveRewindAnimationListener(teamId, new EventRegistry.RewindAnimationHandler(this.OnOwnAnimationRewound));
        this.Callbacks.RemoveParticleListener(teamId, new EventRegistry.ParticleHandler(this.OnOwnParticle));
        this.Callbacks.RemoveNoticeListener(teamId, new EventRegistry.BaseNoticeHandler(this.OnOwnNotice));
        this.Callbacks.RemoveWarningListener(teamId, new EventRegistry.BaseWarningHandler(this.OnOwnWarning));
      }
      else
      {
        this.Callbacks.RemovePlayAnimationListener(teamId, new EventRegistry.PlayAnimationHandler(this.OnEnemyAnimationPlayed));
        this.Callbacks.RemoveRewindAnimationListener(teamId, new EventRegistry.RewindAnimationHandler(this.OnEnemyAnimationRewound));
        this.Callbacks.RemoveParticleListener(teamId, new EventRegistry.ParticleHandler(this.OnEnemyParticle));
        this.Callbacks.RemoveNoticeListener(teamId, new EventRegistry.BaseNoticeHandler(this.OnEnemyNotice));
        this.Callbacks.RemoveWarningListener(teamId, new EventRegistry.BaseWarningHandler(this.OnEnemyAlert));
      }
    }
  }

  private void OnOwnWarning()
  {
    // Ignores warnings while the cooldown is still above zero, so a burst of warnings produces one
    // sound per roughly two seconds.
    if ((double) this.WarningCooldown > 0.0)
      return;
    TaskRunner.Instance.Run(new Func<IEnumerator>(this.RunWarningCooldown));
    EventManager.Instance.PostEvent(StringLookup.iiz(115419011), EventAction.PlaySound);
  }

  private IEnumerator RunWarningCooldown()
  {
    // Counts down by frame time each frame; at 60 fps about 120 frames pass before it reaches zero
    // and warnings are heard again.
    this.WarningCooldown = 2f;
    while ((this.WarningCooldown -= Time.deltaTime) > 0f)
      yield return null;
  }

  private void OnEnemyAlert()
  {
    if ((double) this.AlertCooldown > 0.0)
      return;
    TaskRunner.Instance.Run(new Func<IEnumerator>(this.RunAlertCooldown));
    EventManager.Instance.PostEvent(StringLookup.iiz(115419083), EventAction.PlaySound);
  }

  private IEnumerator RunAlertCooldown()
  {
    this.AlertCooldown = 2f;
    while ((this.AlertCooldown -= Time.deltaTime) > 0f)
      yield return null;
  }

  private void OnOwnAnimationPlayed()
  {
    // Increments before UpdateLoopCue so the first play, taking the count from 0 to 1, starts the
    // loop.
    ++this.ActiveCount;
    this.UpdateLoopCue();
    EventManager.Instance.PostEvent(StringLookup.iiz(115418892), EventAction.PlaySound);
  }

  private void OnEnemyAnimationPlayed()
  {
    ++this.ActiveCount;
    this.UpdateLoopCue();
    EventManager.Instance.PostEvent(StringLookup.iiz(115418931), EventAction.PlaySound);
  }

  private void OnOwnAnimationRewound()
  {
    // Decrements before UpdateLoopCue; after two plays and one rewind the count is 1 and the loop
    // keeps playing, a second rewind brings it to 0 and stops it.
    --this.ActiveCount;
    this.UpdateLoopCue();
    EventManager.Instance.PostEvent(StringLookup.iiz(115419011), EventAction.PlaySound);
  }

  private void OnEnemyAnimationRewound()
  {
    --this.ActiveCount;
    this.UpdateLoopCue();
    EventManager.Instance.PostEvent(StringLookup.iiz(115419083), EventAction.PlaySound);
  }

  private void OnOwnParticle()
  {
    EventManager.Instance.PostEvent(StringLookup.iiz(115418892), EventAction.PlaySound);
  }

  private void OnEnemyParticle()
  {
    EventManager.Instance.PostEvent(StringLookup.iiz(115418931), EventAction.PlaySound);
  }

  private void OnOwnNotice()
  {
    EventManager.Instance.PostEvent(StringLookup.iiz(115418995), EventAction.PlaySound);
  }

  private void OnEnemyNotice()
  {
    EventManager.Instance.PostEvent(StringLookup.iiz(115418807), EventAction.PlaySound);
  }

  private void UpdateLoopCue()
  {
    // Only a transition posts an event: play when the count becomes positive, stop when it drops
    // to zero or below.
    if (this.ActiveCount > 0)
    {
      if (this.IsLoopPlaying)
        return;
      EventManager.Instance.PostEvent(StringLookup.iiz(115418868), EventAction.PlaySound);
      this.IsLoopPlaying = true;
    }
    else
    {
      if (!this.IsLoopPlaying)
        return;
      EventManager.Instance.PostEvent(StringLookup.iiz(115418868), EventAction.StopSound);
      this.IsLoopPlaying = false;
    }
  }

  void IInitialize.OnDependenciesInjected()
  {
    this.RegisterCallbacks();
    // Subscribes StopAllCues so the game-done change removes the listeners and silences the cues.
    this.FrameworkEvents.RegisterToGameDoneChange(new Action<bool>(this.StopAllCues));
  }

  void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
  {
    this.UnregisterCallbacks();
    this.FrameworkEvents.RegisterToGameDoneChange(new Action<bool>(this.StopAllCues));
  }

  private void StopAllCues(bool gameDone)
  {
    // Removes the listeners first so no callback can start a cue after the stop events below are
    // posted.
    this.UnregisterCallbacks();
    EventManager.Instance.PostEvent(StringLookup.iiz(115419011), EventAction.StopSound);
    EventManager.Instance.PostEvent(StringLookup.iiz(115419083), EventAction.StopSound);
    EventManager.Instance.PostEvent(StringLookup.iiz(115418892), EventAction.StopSound);
    EventManager.Instance.PostEvent(StringLookup.iiz(115418931), EventAction.StopSound);
    EventManager.Instance.PostEvent(StringLookup.iiz(115418995), EventAction.StopSound);
    EventManager.Instance.PostEvent(StringLookup.iiz(115418807), EventAction.StopSound);
    EventManager.Instance.PostEvent(StringLookup.iiz(115418868), EventAction.StopSound);
    EventManager.Instance.PostEvent(StringLookup.iiz(115418868), EventAction.StopSound);
  }
}
