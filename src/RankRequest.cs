/// <summary>
/// Shareable Svelto service request answering with ItemStats, plus a Finish method.
/// </summary>
internal interface RankRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<ItemStats>, Svelto.ServiceLayer.IShareableRequest
{
  void Finish();
}
