/// <summary>
/// Party icon exposing name, untyped data, highlight and visibility, bound to a shared icon.
/// </summary>
internal interface IPartyIcon
{
  string GetName();

  void SetData(object data);

  bool IsHighlighted();

  void Bind(Mothership.GUI.Party.ISharedPartyIcon icon);

  bool IsVisible();
}
