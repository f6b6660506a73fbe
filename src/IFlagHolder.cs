/// <summary>
/// Holds one boolean flag, read by IsFlagged and written by SetFlagged.
/// </summary>
internal interface IFlagHolder
{
  bool IsFlagged();

  void SetFlagged(bool flagged);
}
