/// <summary>
/// Write-only integer property setting the number a view should display.
/// </summary>
internal interface INumberView
{
  int numberToDisplay { set; }
}
