using System.Collections.Generic;

/// <summary>
/// The machines active in the match, with their players' names.
/// </summary>
internal sealed class IWeaponRegistry
{
    readonly Dictionary<int, string> _playerNames = new Dictionary<int, string>();

    public void Register(int machineId, string playerName)
    {
        _playerNames[machineId] = playerName;
    }

    public ICollection<int> GetActiveIds()
    {
        return _playerNames.Keys;
    }
}
