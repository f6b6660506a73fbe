/*
 * Serializable pair of widgets for the minimized and maximised chat layouts.
 */
using System;

[Serializable]
internal sealed class GarageChatStyle
{
	public UIWidget _minimizedSize;
	public UIWidget _maximisedSize;
}
