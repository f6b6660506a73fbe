/// <summary>
/// The clan settings the clan data store addresses.
/// </summary>
internal enum ClanSettingKey
{
    ClanName
}
