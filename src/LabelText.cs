/// <summary>
/// Immutable wrapper that carries a single label string by value.
/// </summary>
struct LabelText
{
    public readonly string Text;
    
    public LabelText(string text)
    {
        Text = text;
    }
}
