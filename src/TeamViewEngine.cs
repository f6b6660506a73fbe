/*
 * Keeps player base indicators in step with base ownership and damage. Base state changes write
 * the team id and inside-base flag into every player view, warning callbacks for each view's enemy
 * team stamp a damage time, and a task started in Ready re-evaluates visibility and label text
 * once per frame.
 */
#nullable disable
using System;
using System.Collections;
using Svelto.ECS;
using Svelto.Tasks;
using UnityEngine;

internal sealed class TeamViewEngine : SingleEntityViewEngine<PlayerEntityView>, IQueryingEntityViewEngine, IEngine
{
  public IEntityViewsDB entityViewsDB { private get; set; }

  private EventRegistry registry;

  public TeamViewEngine(EventRegistry mScoreCommunicator)
  {
    registry = mScoreCommunicator;
    registry.AddBaseStateChangedListener(new Action<int, bool>(OnBaseStateChanged));
  }

  public void Ready()
  {
    TaskRunnerExtensions.Run(UpdateVisibility());
  }

  protected override void Add(PlayerEntityView entity)
  {
    registry.AddWarningListener(entity.damageStateComponent.enemyTeam, new EventRegistry.BaseWarningHandler(OnBaseDamaged));
  }

  protected override void Remove(PlayerEntityView entity)
  {
    registry.RemoveWarningListener(entity.damageStateComponent.enemyTeam, new EventRegistry.BaseWarningHandler(OnBaseDamaged));
  }

  private void OnBaseStateChanged(int playerTeamId, bool insideBase)
  {
    foreach (PlayerEntityView view in entityViewsDB.QueryEntityViews<PlayerEntityView>())
    {
      view.ownerComponent.ownerTeamId = playerTeamId;
      view.damageStateComponent.isInsideBase = insideBase;
    }
  }

  private IEnumerator UpdateVisibility()
  {
    while (true)
    {
      yield return null;
      foreach (PlayerEntityView view in entityViewsDB.QueryEntityViews<PlayerEntityView>())
      {
        int ownerTeamId = view.ownerComponent.ownerTeamId;
        // A view whose owner is -1 is skipped and keeps its previous visibility.
        if (ownerTeamId == -1)
          continue;
        int myTeam = view.damageStateComponent.myTeam;
        CaptureBaseView teamDataEntityView = FindTeamView(ownerTeamId);
        // Shown only inside the base: always for another team's base, and for the own team's base
        // only while it is immortal; owner 2, myTeam 1, inside gives shown.
        view.visibilityComponent.shown = view.damageStateComponent.isInsideBase && (ownerTeamId != myTeam || ownerTeamId == myTeam && teamDataEntityView.baseImmortalComponent.IsImmortal());
        if (view.visibilityComponent.shown)
        {
          float now = GetTime();
          // Recent if the last damage falls within the hint window; now 10, lastDamagedTime 8,
          // duration 3 gives 2 < 3, so recent.
          bool recentlyDamaged = now - view.damageStateComponent.lastDamagedTime < view.damageStateComponent.damagedHintDuration;
          UpdateLabel(view, recentlyDamaged, teamDataEntityView.baseImmortalComponent.IsImmortal());
        }
      }
    }
  }

  private void OnBaseDamaged()
  {
    foreach (PlayerEntityView entity in entityViewsDB.QueryEntityViews<PlayerEntityView>())
    {
      // Only views whose owner team differs from their own team get the damage timestamp.
      if (entity.ownerComponent.ownerTeamId != entity.damageStateComponent.myTeam)
        entity.damageStateComponent.lastDamagedTime = GetTime();
    }
  }

  /// <summary>
  /// Time since level load, so damage timestamps and the hint window share one clock that restarts
  /// per level.
  /// </summary>
  private static float GetTime() => Time.timeSinceLevelLoad;

  private CaptureBaseView FindTeamView(int teamId)
  {
    foreach (CaptureBaseView view in entityViewsDB.QueryEntityViews<CaptureBaseView>())
    {
      if (view.ownerTeamIdComponent.ownerTeamId == teamId)
        return view;
    }
    return null;
  }

  private void UpdateLabel(PlayerEntityView playerBaseIndicatorEntityView, bool recentlyDamaged, bool isImmortal)
  {
    string str;
    // Damage takes priority over immortality; the third string is used when neither holds.
    if (recentlyDamaged)
      str = StringLookup.iiz(115415262);
    else if (isImmortal)
      str = StringLookup.iiz(115433754);
    else
      str = StringLookup.iiz(115433743);
    playerBaseIndicatorEntityView.labelComponent.label = StringTableBase<StringTable>.Instance.GetString(str);
  }
}
