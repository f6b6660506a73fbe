/// <summary>
/// Filter list view initialised with a category, filter strings, a game-object factory,
/// value-changed and toggle callbacks and an initial uint value; afterwards the strings can be
/// swapped, the value read, and the view hidden or reset.
/// </summary>
internal interface IListView
{
  void InitList(FilterCategory category, Svelto.DataStructures.FasterList<string> filterStrings, Svelto.Factories.IGameObjectFactory factory, System.Action<uint> onValueChanged, System.Action<FilterCategory, bool> onToggled, uint initialValue);

  void UpdateFilterStrings(Svelto.DataStructures.FasterList<string> filterStrings);

  void HideView();

  uint GetValue();

  void Reset();
}
