/// <summary>
/// The text a label shows.
/// </summary>
internal interface ILabelComponent
{
    string label { get; set; }
}
