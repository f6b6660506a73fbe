/// <summary>
/// Declares no members, so an implementer needs to provide nothing.
/// </summary>
internal interface ProfileRepository
{
}
