/*
 * Bit flags for party popup actions, so values combine with bitwise OR.
 */
using System;

[Flags]
public enum PartyPopupMenuItems
{
	CancelPendingInvitation = 1 << 0,
	RemoveFromParty = 1 << 1,
	LeaveParty = 1 << 2,
	ChangeAvatar = 1 << 3,
	ManageCosmeticActions = 1<< 4,
}
