using UnityEngine;

namespace Mothership.GUI.Social
{
	/// <summary>
	/// A notifications box: what it lists, its title, its notifications, and the controller that fills
	/// it.
	/// </summary>
	internal sealed class NotificationsBoxView : MonoBehaviour
	{
		public NotificationsBoxType notificationsBoxType;

		[SerializeField] UILabel titleLabel;
		[SerializeField] UILabel notificationsLabel;

		object _controller;

		internal void SetViewName(string viewName)
		{
			titleLabel.text = StringTableBase<StringTable>.Instance.GetString(viewName);
		}

		internal void InjectController(object controller)
		{
			_controller = controller;
		}

		/// <summary>
		/// Lists the notifications, one a line.
		/// </summary>
		internal void ShowNotifications(System.Collections.Generic.IEnumerable<string> notifications)
		{
			notificationsLabel.text = string.Join("\n", notifications);
		}
	}
}
