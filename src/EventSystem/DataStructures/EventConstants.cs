/*
 * Battle world settings: map visibility, atmosphere and gravity levels, and which planet, each
 * enum starting at zero.
 */
namespace EventSystem.DataStructures
{
    public enum MapVisibility
    {
        Good = 0,
        Poor, 
        VeryPoor
    }

    public enum PlanetAtmosphere
    {
        Low = 0,
        Medium,
        High
    }

    public enum PlanetGravity
    {
        Low = 0,
        Medium,
        High
    } 

    public enum Planet
    {
        Mars = 0,
        Neptune,
        Earth
    }
}
