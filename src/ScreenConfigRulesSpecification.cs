/// <summary>
/// One rule of a screen configuration.
/// </summary>
internal class ScreenConfigRulesSpecification
{
}
