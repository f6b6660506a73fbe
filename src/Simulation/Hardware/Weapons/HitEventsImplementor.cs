using Svelto.ECS.Legacy;
using UnityEngine;

namespace Simulation.Hardware.Weapons
{
	/// <summary>
	/// On a projectile's or a force field's object: the hit events, one for each kind of thing a
	/// shot can hit, each sent with this implementor as the sender.
	/// </summary>
	internal sealed class HitEventsImplementor : MonoBehaviour, HitDispatchers
	{
		public Dispatcher<HitDispatchers, TargetInfo> hitEnemy { get; private set; }
		public Dispatcher<HitDispatchers, TargetInfo> hitEnvironment { get; private set; }
		public Dispatcher<HitDispatchers, TargetInfo> hitSelf { get; private set; }
		public Dispatcher<HitDispatchers, TargetInfo> hitProtonium { get; private set; }
		public Dispatcher<HitDispatchers, TargetInfo> hitFusionShield { get; private set; }
		public Dispatcher<HitDispatchers, TargetInfo> hitSecondaryImpact { get; private set; }
		public Dispatcher<HitDispatchers, TargetInfo> hitEqualizer { get; private set; }

		void Awake()
		{
			hitEnemy = new Dispatcher<HitDispatchers, TargetInfo>(this);
			hitEnvironment = new Dispatcher<HitDispatchers, TargetInfo>(this);
			hitSelf = new Dispatcher<HitDispatchers, TargetInfo>(this);
			hitProtonium = new Dispatcher<HitDispatchers, TargetInfo>(this);
			hitFusionShield = new Dispatcher<HitDispatchers, TargetInfo>(this);
			hitSecondaryImpact = new Dispatcher<HitDispatchers, TargetInfo>(this);
			hitEqualizer = new Dispatcher<HitDispatchers, TargetInfo>(this);
		}
	}
}
