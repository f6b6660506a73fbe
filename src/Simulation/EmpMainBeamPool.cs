/*
 * Pool whose Recycle overloads, by pool index or by name, deactivate the beam's GameObject after
 * the base recycle.
 */
namespace Simulation
{
	public sealed class EmpMainBeamPool : ObjectPool<EmpMainBeamBehaviour>
	{
		public override void Recycle(EmpMainBeamBehaviour go, int pool)
		{
			base.Recycle(go, pool);
			go.gameObject.SetActive(false);
		}

		public override void Recycle(EmpMainBeamBehaviour go, string poolName)
		{
			base.Recycle(go, poolName);
			go.gameObject.SetActive(false);
		}
	}
}
