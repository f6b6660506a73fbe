/// <summary>
/// Supplies a UILabel instance through a single GetLabel accessor method.
/// </summary>
internal interface ILabelSource2
{
  UILabel GetLabel();
}
