/// <summary>
/// Svelto service request with a nullable uint parameter, answering GameDataAnswer, also exposing
/// Finish.
/// </summary>
internal interface GameDataService : Svelto.ServiceLayer.IServiceRequest<uint?>, Svelto.ServiceLayer.IAnswerOnComplete<GameDataAnswer>, Svelto.ServiceLayer.IServiceRequest
{
  void Finish();
}
