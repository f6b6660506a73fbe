/// <summary>
/// Supplies UIButtonSounds sets for primary and secondary buttons through separate getters.
/// </summary>
interface IButtonSoundsProvider
{
    UIButtonSounds GetPrimaryButtonSounds();
    UIButtonSounds GetSecondaryButtonSounds();
}
