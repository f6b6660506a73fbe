// Stand-in for the Svelto framework (Svelto.ECS.Schedulers.Unity): submits built entities once a frame from the engine's frame loop. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace Svelto.ECS.Schedulers.Unity
{
    /// <summary>
    /// Entities built during a frame are submitted (added to the queries, engines told) in the
    /// LateUpdate of that frame, by a SubmissionBehaviour on a hidden GameObject kept across scene
    /// loads. So entities built before the engines are added (e.g. from the scene's descriptor
    /// holders while the context is composed) still reach those engines.
    /// </summary>
    public class UnitySumbmissionEntityViewScheduler : Svelto.ECS.Schedulers.EntitySubmissionScheduler
    {
        readonly List<Action> _submitters = new List<Action>();
        SubmissionBehaviour _behaviour;

        public UnitySumbmissionEntityViewScheduler()
        {
            EnsureBehaviour();
        }

        public override void Schedule(Action submitEntityViews)
        {
            if (submitEntityViews == null) return;
            _submitters.Add(submitEntityViews);
            EnsureBehaviour();
        }

        /// <summary>Runs every scheduled submission now.</summary>
        public void SubmitNow()
        {
            foreach (var submit in _submitters.ToArray())
            {
                try
                {
                    submit();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("[EntitySubmission] " + e);
                }
            }
        }

        void EnsureBehaviour()
        {
            if (_behaviour != null) return;
            var go = new UnityEngine.GameObject("Svelto.ECS.EntitySubmissionScheduler");
            UnityEngine.Object.DontDestroyOnLoad(go);
            _behaviour = go.AddComponent<SubmissionBehaviour>();
            _behaviour.scheduler = this;
        }
    }
}
