/// <summary>
/// One character input passed on to the character input handlers.
/// </summary>
internal class CharacterInput
{
}
