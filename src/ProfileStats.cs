using Svelto.ECS;

/// <summary>
/// A cosmetic action wheel slot's state: which of its objects are active, its button states and
/// its click and selection events.
/// </summary>
internal interface ProfileStats
{
    bool EmptyGameObjectActive { set; }
    bool FullGameObjectActive { set; }
    bool SelectedSlotGameObjectActive { set; }
    bool DeleteSlotButtonGameObjectActive { set; }
    bool ButtonHovered { set; }
    bool ButtonEnabled { set; }
    DispatchOnChange<bool> Selected { get; }
    DispatchOnChange<bool> ButtonClick { get; }
    DispatchOnChange<bool> DeleteSlotContentClick { get; }
}
