/// <summary>
/// Write-only forced CubeTypeID selection, an any-selected flag, and an int selection-changed
/// dispatcher.
/// </summary>
internal interface ICubeSelection
{
  CubeTypeID forceSelection { set; }

  bool anyItemSelected { get; set; }

  Svelto.ECS.DispatchOnSet<int> selectionChangedEvent { get; set; }
}
