/// <summary>
/// Supplies a UIKeyNavigation instance through a single GetKeyNavigation accessor method.
/// </summary>
internal interface INavigationSource
{
  UIKeyNavigation GetKeyNavigation();
}
