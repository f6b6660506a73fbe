/// <summary>
/// Svelto service request answering ClientStore, also a task, exposing a Run method.
/// </summary>
internal interface StatusRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<ClientStore>, Svelto.Tasks.ITask, Svelto.Tasks.IAbstractTask
{
  void Run();
}
