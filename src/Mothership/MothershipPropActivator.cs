using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// A prop of the garage that the player can activate.
	/// </summary>
	internal sealed class MothershipPropActivator : MonoBehaviour
	{
	}
}
