// Stand-in for the Svelto framework (Svelto.Ticker.Legacy): a ticker driven by the engine's frame loop. Written from the calls in src/.
using UnityEngine;

namespace Svelto.Ticker.Legacy
{
    /// <summary>
    /// Ticks the added objects from the engine's frame loop through a TickBehaviour on a hidden
    /// GameObject (kept across scene loads): Tick(deltaTime) in Update, LateTick(deltaTime) in
    /// LateUpdate and PhysicsTick(deltaTime) in FixedUpdate, each for the objects implementing
    /// that kind, in the order added. Objects removed while ticking are skipped from then on.
    /// </summary>
    public class UnityTicker : ITicker
    {
        readonly TickBehaviour _ticker;

        public UnityTicker()
        {
            var go = new GameObject("Svelto.Ticker");
            Object.DontDestroyOnLoad(go);
            _ticker = go.AddComponent<TickBehaviour>();
        }

        public void Add(ITickableBase tickable)
        {
            if (tickable == null) return;
            _ticker.Add(tickable);
        }

        public void Remove(ITickableBase tickable)
        {
            if (tickable == null) return;
            _ticker.Remove(tickable);
        }
    }
}
