using Svelto.Ticker.Legacy;

namespace StateManager
{
	internal sealed class StartupStep : ITickable
	{
		public void Tick(float deltaSec)
		{
		}
	}
}
