/// <summary>
/// Exposes a string name and an integer index through two read accessors.
/// </summary>
internal interface INamedIndex
{
  string GetName();

  int GetIndex();
}
