using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The garage's top bar.
	/// </summary>
	internal sealed class TopBar : MonoBehaviour
	{
	}
}
