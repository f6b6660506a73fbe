/// <summary>
/// Adds nothing to IEventListenerWithData except fixing its data type to ProfileResponse.
/// </summary>
internal interface ProfileService : IEventListenerWithData<ProfileResponse>
{
}
