/*
 * Chat text whose string form is its text after the red colour code, while it reports no display
 * colour and is never disabled.
 */
using System.Text;

internal sealed class ColouredChatText : ChatComponent
{
	public ColouredChatText(string text) : base(text, null)
	{
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	public override bool DisplayColor()
	{
		return false;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	public override bool IsDisabled()
	{
		return false;
	}

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Red is fixed here, since the constructor takes no colour.
		stringBuilder.Append(ChatColours.GetColourString(ChatColours.ChatColourCode.red));
		stringBuilder.Append(GetText());
		return stringBuilder.ToString();
	}
}
