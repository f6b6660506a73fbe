using Svelto.ServiceLayer;

/// <summary>
/// Joins the room that the injected data names.
/// </summary>
internal interface IServiceRequestMarker : IServiceRequest<RoomRequestData>, IAnswerOnComplete<RoomResponseData>
{
}
