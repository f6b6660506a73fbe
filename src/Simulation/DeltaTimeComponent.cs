/*
 * Plain mutable holder for one delta time value behind IDeltaTimeComponent.
 */
namespace Simulation
{
	public class DeltaTimeComponent : IDeltaTimeComponent
	{
		private float _deltaTime;

		public float deltaTime
		{
			get
			{
				return _deltaTime;
			}
			set
			{
				_deltaTime = value;
			}
		}
	}
}
