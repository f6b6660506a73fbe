using Game.GUI.CosmeticActions.Shared;

/// <summary>
/// What a cosmetic action wheel slot holds: its slot, whether it is empty, the data index and the
/// shown sprite and name.
/// </summary>
internal interface ProfileData
{
    CosmeticActionSlot ActionSlot { get; }
    bool IsEmpty { get; set; }
    int EmotigramsDataIndex { get; set; }
    string Sprite { get; set; }
    string ActionNameText { get; set; }
    UIButtonSounds HoverSounds { get; }
}
