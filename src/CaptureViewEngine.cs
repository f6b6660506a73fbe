/*
 * Keeps the look of capture objectives in step with capture gameplay: team colours on the sphere,
 * the plate effect, the particles and the prop materials, the prop's fill shader value, and
 * animator triggers. Two observers passed to the constructor drive it. Capture events recolour or
 * animate an objective, and visual-state changes update its fill. Each event names its objective
 * by a zone or component number, which becomes an entity id once a fixed offset is added. Fill
 * values are stored on the entity's progress state, so a newly added entity can reapply them.
 */
using System.Diagnostics;
using Svelto.ECS;
using Svelto.IoC;
using UnityEngine;

internal sealed class CaptureViewEngine : SingleEntityViewEngine<CaptureObjectiveEntityView>, IQueryingEntityViewEngine
{
 /// <summary>
 /// Added to a zone or component number to form the capture objective's entity id; every lookup in
 /// this class uses it.
 /// </summary>
 private const int CaptureToolIdOffset = 1312;

 [DebuggerBrowsable(DebuggerBrowsableState.Never)]
 private ColliderSet _map;
 [DebuggerBrowsable(DebuggerBrowsableState.Never)]
 private IEntityViewsDB _entityViewsDB;

 /// <summary>
 /// Registers both handlers. A visual-state change for an objective not in the database is ignored,
 /// and a capture event for one is logged.
 /// </summary>
 internal CaptureViewEngine(ObserverHub2 onCaptureEvent, ObjectiveVisualStateObserver onCaptureObjectiveVisualStateChange)
 {
  onCaptureEvent.AddAction(OnCaptureEvent);
  onCaptureObjectiveVisualStateChange.AddAction(OnCaptureObjectiveVisualStateChange);
 }

 private static readonly int fillHeightPropertyId = Shader.PropertyToID("_Fill");
 private static readonly int neutralColorPropertyId = Shader.PropertyToID("NeutralColor");
 private static readonly int propFillPropertyId = Shader.PropertyToID("_FillAmount");

 [Inject]
 private ColliderSet map { get { return _map; } set { _map = value; } }

 public IEntityViewsDB entityViewsDB
 {
  set { _entityViewsDB = value; }
 }

 public void Ready() { }

 protected override void Add(CaptureObjectiveEntityView entityView)
 {
  // A new objective gets the colour of its stored visual team and the fill values last stored in
  // its progress state.
  SetColorFromTeam(entityView, entityView.captureObjectiveState.visualTeam);

  var objectiveState = entityView.captureProgressState;
  OverrideFillAmount(entityView, objectiveState.GetTopSpeed(), objectiveState.GetAcceleration());
 }

 protected override void Remove(CaptureObjectiveEntityView entityView) { }

 private void OnCaptureObjectiveVisualStateChange(ref ObjectiveVisualStateChange visualState)
 {
  CaptureObjectiveEntityView entityView;
  if (_entityViewsDB.TryQueryEntityView(visualState.captureObjectiveEntityViewComponent + CaptureToolIdOffset, out entityView))
  {
   OverrideFillAmount(entityView, visualState.capturePointFillAmount, visualState.capturePointMaxFillAmount);
  }
 }

 private static void OverrideFillAmount(CaptureObjectiveEntityView captureEntityView, float fillAmount, float maxFillAmount)
 {
  var captureProgressState = captureEntityView.captureProgressState;
  // The fill and max fill are kept in the progress state through SetTopSpeed and SetAcceleration,
  // which Add reads back through GetTopSpeed and GetAcceleration.
  captureProgressState.SetTopSpeed(fillAmount);
  captureProgressState.SetAcceleration(maxFillAmount);
  // Material slot 5 gets the unfilled fraction: a fill of 3 with a max of 4 sets _FillAmount to 1
  // - 3 / 4 = 0.25.
  captureEntityView.capturePropModel.propRenderer.materials[5].SetFloat(propFillPropertyId, 1 - fillAmount / maxFillAmount);
 }

 private void OnCaptureEvent(ref CaptureEventArgs value)
 {
  // CaptureStarted and CaptureStoppedNoAttackers change nothing, and any value not listed falls
  // through without effect.
  switch (value.teamBaseState)
  {
   case CaptureEvent.CaptureStarted:
    break;

   case CaptureEvent.CaptureStoppedNoAttackers:
    break;

   case CaptureEvent.CaptureCompleted:
    OnCaptureCompleted(value);
    break;

   case CaptureEvent.SegmentCompleted:
    OnSegmentCompleted(value);
    break;

   case CaptureEvent.Spawn:
    SpawnObjective(value);
    break;
  }
 }

 private static void SetColorFromTeam(CaptureObjectiveEntityView entityView, TeamColor team)
 {
  // NO_TEAM leaves every colour and material as it was.
  if (team == TeamColor.NO_TEAM)
   return;

  // TEAM takes the team colour and the blu material set; any other team value takes the enemy
  // colour and the red set.
  Color teamColor = team == TeamColor.TEAM
   ? entityView.captureColors.teamColor
   : entityView.captureColors.enemyColor;

  entityView.captureObjectiveModel.sphereRenderer.material.SetColor(neutralColorPropertyId, teamColor);
  entityView.captureObjectiveModel.plateFxRenderer.material.SetColor(fillHeightPropertyId, teamColor);

  for (int index = 0; index < entityView.captureObjectiveParticleSystems.captureParticleSystem.Length; index++)
  {
   entityView.captureObjectiveParticleSystems.captureParticleSystem[index].startColor = teamColor;
  }

  if (team == TeamColor.TEAM)
  {
   entityView.capturePropModel.propRenderer.materials = entityView.capturePropModel.bluMaterials;
  }
  else
  {
   entityView.capturePropModel.propRenderer.materials = entityView.capturePropModel.redMaterials;
  }
 }

 private void SpawnObjective(CaptureEventArgs captureEvent)
 {
  int entityViewCaptureToolId = captureEvent.zoneIndex;
  int captureObjectiveEntityId = entityViewCaptureToolId + CaptureToolIdOffset;

  CaptureObjectiveEntityView captureObjectiveEntityView;

  if (_entityViewsDB.TryQueryEntityView(captureObjectiveEntityId, out captureObjectiveEntityView))
  {
   // A spawned objective is coloured for its defending team.
   SetColorFromTeam(captureObjectiveEntityView, IntToTeamColor(captureEvent.defendingTeam));
  }
  else Utility.Console.LogError("Capture objective not found! Entity WILL be created on next map refresh!");
 }

 private void OnSegmentCompleted(CaptureEventArgs captureEvent)
 {
  CaptureObjectiveEntityView captureObjectiveEntityView;
  Color teamColor;

  int entityViewCaptureToolId = captureEvent.zoneIndex;
  int captureObjectiveEntityId = entityViewCaptureToolId + CaptureToolIdOffset;

  if (_entityViewsDB.TryQueryEntityView(captureObjectiveEntityId, out captureObjectiveEntityView))
  {
   // Unlike the completion path, a segment has no NO_TEAM case. It recolours only the segment
   // particles and the plate effect, then fires the segment trigger.
   bool isTeam = map.IsLockTarget(captureEvent.attackingTeam);

   if (isTeam)
    teamColor = captureObjectiveEntityView.captureColors.teamColor;
   else
    teamColor = captureObjectiveEntityView.captureColors.enemyColor;

   captureObjectiveEntityView.captureObjectiveParticleSystems.segmentParticleSystem.startColor = teamColor;
   captureObjectiveEntityView.captureObjectiveModel.plateFxRenderer.material.SetColor(fillHeightPropertyId, teamColor);
   captureObjectiveEntityView.animatorEvents.animator.SetTrigger(captureObjectiveEntityView.animatorEvents.segmentCapturedTrigger);
  }
  else Utility.Console.LogError("Capture objective not found!");
 }

 private void OnCaptureCompleted(CaptureEventArgs captureEvent)
 {
  int entityViewCaptureToolId = captureEvent.zoneIndex;
  int captureObjectiveEntityId = entityViewCaptureToolId + CaptureToolIdOffset;

  CaptureObjectiveEntityView captureObjectiveEntityView;

  if (_entityViewsDB.TryQueryEntityView(captureObjectiveEntityId, out captureObjectiveEntityView))
  {
   // Completion recolours the whole objective, prop materials included, for the attacking team.
   SetColorFromTeam(captureObjectiveEntityView, IntToTeamColor(captureEvent.attackingTeam));
   captureObjectiveEntityView.animatorEvents.animator.SetTrigger(captureObjectiveEntityView.animatorEvents.captureCompletedTrigger);
  }
  else Utility.Console.LogError("Capture objective not found!");
 }

 private TeamColor IntToTeamColor(int winningTeam)
 {
  // -1 maps to no team; any other value is TEAM when the collider set reports it as a lock target,
  // otherwise ENEMY.
  if (winningTeam == -1)
   return TeamColor.NO_TEAM;

  if (map.IsLockTarget(winningTeam))
   return TeamColor.TEAM;
  return TeamColor.ENEMY;
 }
}
