/// <summary>
/// Implements ProfileRepository, which has no members, and adds none of its own.
/// </summary>
internal sealed class ProfileRepositoryImpl : ProfileRepository
{
}
