using System.Reflection;
using EventSystem.GUI.DataStructures;
using Xunit;

public class PlanetNameMatcherTests
{
    static PlanetUIInfo Planet(string name)
    {
        // The engine fills the serialized name from the asset.
        var info = new PlanetUIInfo();
        typeof(PlanetUIInfo).GetField("_planetName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(info, name);
        return info;
    }

    [Theory]
    [InlineData("beta-7", "Antia Desert")]
    [InlineData("Sector m119 east", "Planet of Tits")]
    [InlineData("GOMORRAH", "Breton Canyons")]
    [InlineData("Gomorrah Beta M119", "Antia Desert")]
    [InlineData("Bet a", null)]
    [InlineData("", null)]
    public void ClassifiesByTheFirstKeyFoundIgnoringCase(string name, string expected)
    {
        Assert.Equal(expected, PlanetNameMatcher.ClassifyPlanetName(name));
    }

    [Fact]
    public void FindsTheFirstPlanetWithTheClassifiedName()
    {
        PlanetUIInfo canyons = Planet("Breton Canyons"), desert = Planet("Antia Desert"), unnamed = Planet(null);
        PlanetUIInfo[] planets = { canyons, desert, Planet("Antia Desert"), unnamed };

        Assert.Same(desert, PlanetNameMatcher.FindPlanetByName("Beta", planets));
        Assert.Same(canyons, PlanetNameMatcher.FindPlanetByName("x gomorrah", planets));
        Assert.Same(unnamed, PlanetNameMatcher.FindPlanetByName("Earth", planets));
        Assert.Null(PlanetNameMatcher.FindPlanetByName("Earth", new[] { canyons, Planet("") }));
        Assert.Null(PlanetNameMatcher.FindPlanetByName("M119", planets));
    }
}
