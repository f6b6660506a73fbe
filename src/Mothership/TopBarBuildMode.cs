using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The top bar shown in build mode.
	/// </summary>
	internal sealed class TopBarBuildMode : MonoBehaviour
	{
	}
}
