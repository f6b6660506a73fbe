/// <summary>
/// A label with a rank and a suffix. Note the three-argument constructor takes rank first. The
/// one-argument form sets rank 0 and an empty suffix.
/// </summary>
internal sealed class LabelData
{
    public string Label;
    public int Rank;
    public string Suffix;

    internal LabelData(int rank, string label, string suffix)
    {
        Label = label;
        Rank = rank;
        Suffix = suffix;
    }

    internal LabelData(string label)
    {
        Label = label;
        Rank = 0;
        Suffix = string.Empty;
    }
}
