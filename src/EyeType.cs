/// <summary>
/// Three eye styles, Vigilant, Cat and Cyborg, numbered from zero.
/// </summary>
public enum EyeType
{
    Vigilant,
    Cat,
    Cyborg
}
