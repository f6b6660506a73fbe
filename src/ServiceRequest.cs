/// <summary>
/// Shareable Svelto service request answering HeaderDto arrays, with a loaded flag and a
/// force-refresh setter.
/// </summary>
internal interface ServiceRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<HeaderDto[]>, Svelto.ServiceLayer.IShareableRequest
{
  bool IsLoaded();

  void SetLoaded(bool loaded);

  void SetForceRefresh(bool forceRefresh);
}
