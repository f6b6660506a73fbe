using UnityEngine;

/// <summary>
/// The colours of the chat window and the UI kit's colour codes that switch text to them.
/// </summary>
internal static class ChatColours
{
    internal enum ChatColourCode
    {
        red,
        GREEN
    }

    public static string GetColourString(ChatColourCode code)
    {
        return "[" + ToHex(GetColour(code)) + "]";
    }

    static Color GetColour(ChatColourCode code)
    {
        switch (code)
        {
            case ChatColourCode.red:
                return Color.red;
            default:
                return Color.green;
        }
    }

    static string ToHex(Color colour)
    {
        return ((int)(colour.r * 255f)).ToString("X2") + ((int)(colour.g * 255f)).ToString("X2") + ((int)(colour.b * 255f)).ToString("X2");
    }
}
