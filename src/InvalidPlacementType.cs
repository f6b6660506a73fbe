/// <summary>
/// Reasons a cube placement is refused, covering CPU limits, weapon categories, overlaps, mirror
/// locks and tutorial mistakes.
/// </summary>
public enum InvalidPlacementType
{
    AttemptPlaceCube_OverBayCPULimit,
    AttemptPlaceCube_OverMegabotCPULimit,
    AttemptPlaceCube_MaxWeaponCategories,
    AttemptPlaceCube_OverlappingCubes,
    AttemptPlaceCube_OverlappingMirrorGhost,
    TutorialWrongGridLocation,
    TutorialWrongOrientation,
    TutorialWrongCubeType,
    AttemptPlaceCube_LockedMirror
}
