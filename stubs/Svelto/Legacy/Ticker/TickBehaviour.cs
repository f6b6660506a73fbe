// Stand-in for the Svelto framework (Svelto.Ticker.Legacy): the MonoBehaviour stepping UnityTicker's tickables. Written from the calls in src/.
using System.Collections.Generic;
using UnityEngine;

namespace Svelto.Ticker.Legacy
{
    /// <summary>The MonoBehaviour that UnityTicker uses to step its tickables each frame.</summary>
    public class TickBehaviour : MonoBehaviour
    {
        readonly List<ITickable> _ticked = new List<ITickable>();
        readonly List<ILateTickable> _lateTicked = new List<ILateTickable>();
        readonly List<IPhysicallyTickable> _physicallyTicked = new List<IPhysicallyTickable>();

        internal void Add(ITickableBase tickable)
        {
            var ticked = tickable as ITickable;
            if (ticked != null && !_ticked.Contains(ticked)) _ticked.Add(ticked);
            var late = tickable as ILateTickable;
            if (late != null && !_lateTicked.Contains(late)) _lateTicked.Add(late);
            var physical = tickable as IPhysicallyTickable;
            if (physical != null && !_physicallyTicked.Contains(physical)) _physicallyTicked.Add(physical);
        }

        internal void Remove(ITickableBase tickable)
        {
            var ticked = tickable as ITickable;
            if (ticked != null) _ticked.Remove(ticked);
            var late = tickable as ILateTickable;
            if (late != null) _lateTicked.Remove(late);
            var physical = tickable as IPhysicallyTickable;
            if (physical != null) _physicallyTicked.Remove(physical);
        }

        void Update()
        {
            float delta = Time.deltaTime;
            foreach (ITickable tickable in _ticked.ToArray())
                if (_ticked.Contains(tickable))
                    tickable.Tick(delta);
        }

        void LateUpdate()
        {
            float delta = Time.deltaTime;
            foreach (ILateTickable tickable in _lateTicked.ToArray())
                if (_lateTicked.Contains(tickable))
                    tickable.LateTick(delta);
        }

        void FixedUpdate()
        {
            float delta = Time.fixedDeltaTime;
            foreach (IPhysicallyTickable tickable in _physicallyTicked.ToArray())
                if (_physicallyTicked.Contains(tickable))
                    tickable.PhysicsTick(delta);
        }
    }
}
