using Svelto.ServiceLayer;

/// <summary>
/// Asks whether the custom game screen shows its chat.
/// </summary>
internal interface ICustomGameChatRequest : IServiceRequest, IAnswerOnComplete<CustomGameChatSettings>
{
}
