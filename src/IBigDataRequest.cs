/// <summary>
/// Svelto service request answering with BigDataAnswer, plus a Finish method.
/// </summary>
internal interface IBigDataRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<BigDataAnswer>
{
  void Finish();
}
