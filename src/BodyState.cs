/*
 * Exposes read-only arrays of rule names and screen configuration rule specifications.
 */
using EnginesGUI;

interface BodyState
{
    string[] ruleNames
    {
        get;
    }

    ScreenConfigRulesSpecification[] screenConfigurationRulesSpecifications
    {
        get;
    }
}
