using System.Collections.Generic;

/// <summary>
/// The machines of the match's players, by player name and by machine entity id. Asking for a
/// name or id that was never registered throws KeyNotFoundException.
/// </summary>
internal sealed class IPlayerDirectory
{
    readonly Dictionary<string, BaseSlot> _slotsByName = new Dictionary<string, BaseSlot>();
    readonly Dictionary<int, BaseSlot> _slotsById = new Dictionary<int, BaseSlot>();
    readonly List<BaseSlot> _slots = new List<BaseSlot>();

    public void Register(string playerName, BaseSlot slot)
    {
        BaseSlot previous;
        if (_slotsByName.TryGetValue(playerName, out previous))
            _slots.Remove(previous);
        _slotsByName[playerName] = slot;
        _slotsById[slot.entityId] = slot;
        _slots.Add(slot);
    }

    public List<BaseSlot> GetPreviewMachines()
    {
        return _slots;
    }

    public BaseSlot GetPreviewMachine(string playerName)
    {
        return _slotsByName[playerName];
    }

    public BaseSlot GetSlot(string playerName)
    {
        return _slotsByName[playerName];
    }

    public BaseSlot GetSlotByPlayerName(string playerName)
    {
        return _slotsByName[playerName];
    }

    public BaseSlot GetMachineSlot(int entityId)
    {
        return _slotsById[entityId];
    }
}
