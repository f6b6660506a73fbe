using UnityEngine;

namespace Mothership.GUI.Clan
{
	/// <summary>
	/// The clan screen's confirmation dialog.
	/// </summary>
	internal sealed class ConfirmationDialogView : MonoBehaviour
	{
	}
}
