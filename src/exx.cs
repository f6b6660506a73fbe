using Svelto.ServiceLayer;

/// <summary>
/// Fetches how many robots the player has uploaded and how many may be uploaded.
/// </summary>
internal interface exx : IServiceRequest, IAnswerOnComplete<dbw>
{
}
