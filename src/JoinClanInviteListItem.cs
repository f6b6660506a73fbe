/*
 * Awake hooks both buttons to handlers that pass their choice to SendChoice. SendChoice packs the
 * clan id, the clan name shown on the label and the choice into a JoinClanInviteViewData, then
 * bubbles it up as a button-within-list click. The list is named by the parent object, or by this
 * object when it has no parent.
 */
using Robocraft.GUI;
using UnityEngine;

/// <summary>
/// One clan invite in the invites list, with an accept and a decline button. A click is sent up
/// to the list's presenter with the clan and the chosen answer.
/// </summary>
internal sealed class JoinClanInviteListItem : ComponentView
{
	internal enum JoinClanInviteOptionType
	{
		Accept,
		Decline
	}

	internal sealed class JoinClanInviteViewData : IGenericComponentDataContainer
	{
		public string clanId;
		public string clanName;
		public JoinClanInviteOptionType messageType;

		public JoinClanInviteViewData(string clanId, string clanName, JoinClanInviteOptionType messageType)
		{
			this.clanId = clanId;
			this.clanName = clanName;
			this.messageType = messageType;
		}

		/// <summary>
		/// Copies another instance's three fields; data of any other type leaves this instance
		/// unchanged.
		/// </summary>
		public void PackData<T>(T data)
		{
			JoinClanInviteViewData other = data as JoinClanInviteViewData;
			if (other != null)
			{
				clanId = other.clanId;
				clanName = other.clanName;
				messageType = other.messageType;
			}
		}

		public T UnpackData<T>()
		{
			// Returns this instance only when T fits it, else the default of T, for example null
			// for a class type.
			return this is T ? (T)(object)this : default(T);
		}
	}

	[SerializeField] UIButton acceptButton;
	[SerializeField] UIButton declineButton;
	[SerializeField] UILabel clanNameLabel;

	string _clanId;

	void Awake()
	{
		EventDelegate.Add(acceptButton.onClick, OnAccept);
		EventDelegate.Add(declineButton.onClick, OnDecline);
	}

	void OnAccept()
	{
		SendChoice(JoinClanInviteOptionType.Accept);
	}

	void OnDecline()
	{
		SendChoice(JoinClanInviteOptionType.Decline);
	}

	void SendChoice(JoinClanInviteOptionType choice)
	{
		string listName = transform.parent != null ? transform.parent.name : name;
		JoinClanInviteViewData data = new JoinClanInviteViewData(_clanId, clanNameLabel.text, choice);
		BubbleMessageUp(new GenericComponentMessage(MessageType.ButtonWithinListClicked, string.Empty, listName, data));
	}
}
