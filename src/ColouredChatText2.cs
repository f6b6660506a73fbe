/*
 * Chat component that renders its text after the green colour string from ChatColours, and reports
 * itself as neither a player message nor pinned.
 */
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;

internal sealed class ColouredChatText2 : ChatComponent
{
	public ColouredChatText2(string text)
		: base(text, null)
	{
	}

	[SpecialName]
	public override bool IsPlayerMessage()
	{
		return false;
	}

	[SpecialName]
	public override bool IsPinned()
	{
		return false;
	}

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// The colour string is appended first, so it comes before the text in the result.
		stringBuilder.Append(ChatColours.GetColourString(ChatColours.ChatColourCode.GREEN));
		stringBuilder.Append(GetText());
		return stringBuilder.ToString();
	}
}
