/// <summary>
/// A listener whose data is a ClanResponse; it adds no members.
/// </summary>
internal interface ClanService : IEventListenerWithData<ClanResponse>
{
}
