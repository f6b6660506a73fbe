/// <summary>
/// Marks a cube as having no special kind or as a league badge.
/// </summary>
public enum SpecialCubesKind
{
    None,
    LeagueBadge
}
