/// <summary>
/// Svelto service request taking a string and answering with a Texture2D, also runnable as a task,
/// with a loaded flag.
/// </summary>
internal interface ITextureRequest : Svelto.ServiceLayer.IServiceRequest<string>, Svelto.ServiceLayer.IAnswerOnComplete<UnityEngine.Texture2D>, Svelto.Tasks.ITask, Svelto.ServiceLayer.IServiceRequest, Svelto.Tasks.IAbstractTask
{
  bool IsLoaded();

  void SetLoaded(bool loaded);
}
