/// <summary>
/// The weapon details an item slot shows.
/// </summary>
internal class WeaponDetailsData
{
}
