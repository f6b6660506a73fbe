/// <summary>
/// Selection flag, label and tag set; in a default instance, Label and Tags are null.
/// </summary>
struct SelectionState
{
    public bool IsSelected;
    public string Label;

    public System.Collections.Generic.HashSet<string> Tags;
}
