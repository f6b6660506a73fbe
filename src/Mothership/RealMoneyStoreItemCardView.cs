using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The card of an item of the real money store.
	/// </summary>
	internal sealed class RealMoneyStoreItemCardView : MonoBehaviour
	{
	}
}
