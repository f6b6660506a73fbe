/// <summary>
/// Supplies a label string through a single getter method.
/// </summary>
interface ILabelSource
{
    string GetLabel();
}
