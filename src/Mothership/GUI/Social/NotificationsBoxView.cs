using UnityEngine;

namespace Mothership.GUI.Social
{
	/// <summary>
	/// A notifications box: what it lists, its title, and the controller that fills it.
	/// </summary>
	internal sealed class NotificationsBoxView : MonoBehaviour
	{
		public NotificationsBoxType notificationsBoxType;

		[SerializeField] UILabel titleLabel;

		object _controller;

		internal void SetViewName(string viewName)
		{
			titleLabel.text = StringTableBase<StringTable>.Instance.GetString(viewName);
		}

		internal void InjectController(object controller)
		{
			_controller = controller;
		}
	}
}
