/*
 * Sets a campaign difficulty damage factor on each StateView whose input reports being affected by
 * difficulty. Such views are queued when added, and they get their factor only once both a
 * SinglePlayerDifficultyEntityView and a CampaignCounterEntityView can be queried. Adding any of
 * the three entity kinds therefore retries the queue. Only the first entity of each of those two
 * kinds is read.
 */
using System;
using System.Diagnostics;
using Svelto.DataStructures;
using Svelto.ECS;

internal sealed class CampaignDifficultyEngine : MultiEntityViewsEngine<StateView, SinglePlayerDifficultyEntityView, CampaignCounterEntityView>, IQueryingEntityViewEngine
{
 [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
 private IEntityViewsDB _entityViewsDB;

 /// <summary>
 /// StateViews still waiting for a factor; the list is cleared only after every queued entry has
 /// been given one.
 /// </summary>
 readonly FasterList<StateView> _pendingComponents = new FasterList<StateView>();

 public CampaignDifficultyEngine()
 {
 }

 public IEntityViewsDB GetEntityViewsDb()
 {
  return _entityViewsDB;
 }

 public IEntityViewsDB entityViewsDB
 {
  set { _entityViewsDB = value; }
 }

 public void Ready()
 {
 }

 protected override void Add(StateView entityView)
 {
  if (!entityView.Input.IsAffectedByDifficulty())
   return;

  _pendingComponents.Add(entityView);
  UpdatePending();
 }

 protected override void Remove(StateView entityView)
 {
  // Dropping a removed view keeps a later UpdatePending from writing to it.
  if (_pendingComponents.Contains(entityView))
   _pendingComponents.Remove(entityView);
 }

 protected override void Add(SinglePlayerDifficultyEntityView mapEntityView)
 {
  UpdatePending();
 }

 protected override void Remove(SinglePlayerDifficultyEntityView mapEntityView)
 {
 }

 protected override void Add(CampaignCounterEntityView waveTargets)
 {
  UpdatePending();
 }

 protected override void Remove(CampaignCounterEntityView waveTargets)
 {
 }

 void UpdatePending()
 {
  var difficultyQuery = _entityViewsDB.QueryEntityViews<SinglePlayerDifficultyEntityView>();
  var waveTargetCounterQuery = _entityViewsDB.QueryEntityViews<CampaignCounterEntityView>();
  // When either source is missing, the queue is left intact so a later Add can retry it.
  if (difficultyQuery.Count == 0 || waveTargetCounterQuery.Count == 0)
   return;

  var difficultyEntityView = difficultyQuery[0];
  var waveTargetCounterEntityView = waveTargetCounterQuery[0];

  float scale;
  foreach (StateView componentView in _pendingComponents)
  {
   float intialScale = difficultyEntityView.difficultyState.GetCampaignDifficulty().settings.EnemyDifficultySettings.InitialDamageBoost;
   float perWaveScale = difficultyEntityView.difficultyState.GetCampaignDifficulty().settings.EnemyDifficultySettings.IncreasePerWaveDamageBoost;
   int waveCounter = waveTargetCounterEntityView.counterValue.counterValue.value;
   // For example, an initial boost of 0.1, a per-wave boost of 0.05 and wave 4 give 1 + 0.1 + 4 *
   // 0.05 = 1.3.
   scale = 1.0f + intialScale + waveCounter * perWaveScale;
   if (scale < 0)
   {
    throw new Exception(string.Format("Damage scale calculated to negative number {0}", scale));
   }
   componentView.State.campaignDifficultyFactor = scale;
  }
  _pendingComponents.Clear();
 }
}
