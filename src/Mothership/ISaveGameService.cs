using System.Collections;

namespace Mothership
{
	/// <summary>
	/// Saves the player's robot bay; the routine ends when the save has finished.
	/// </summary>
	internal interface ISaveGameService
	{
		IEnumerator SaveRobotBay();
	}
}
