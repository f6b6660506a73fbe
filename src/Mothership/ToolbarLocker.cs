namespace Mothership
{
	/// <summary>
	/// Whether the build mode toolbar is locked.
	/// </summary>
	internal sealed class ToolbarLocker
	{
		bool _locked;

		internal void SetLocked(bool locked)
		{
			_locked = locked;
		}
	}
}
