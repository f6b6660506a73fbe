/// <summary>
/// Svelto service request answering with BundleAnswer, plus a Finish method.
/// </summary>
internal interface IBundleRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<BundleAnswer>
{
  void Finish();
}
