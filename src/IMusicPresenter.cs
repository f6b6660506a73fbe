/// <summary>
/// Attaches to a MusicManagerView, and Detach later releases that attachment again.
/// </summary>
internal interface IMusicPresenter
{
  void Attach(MusicManagerView view);

  void Detach();
}
