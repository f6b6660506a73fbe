/*
 * Maps a planet name to a display name through case-insensitive substring patterns, then looks
 * that display name up in a collection of PlanetUIInfo. It also exposes the member counts of three
 * enums.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using EventSystem.DataStructures;
using EventSystem.GUI.DataStructures;
using ServiceLayer;
using SocialServiceLayer;
using UnityEngine;

static class PlanetNameMatcher
{
    internal static readonly int MapVisibilityCount = System.Enum.GetValues(typeof(MapVisibility)).Length;
    internal static readonly int planetAtmosphereSize = System.Enum.GetValues(typeof(PlanetAtmosphere)).Length;
    internal static readonly int planetGravitySize = System.Enum.GetValues(typeof(PlanetGravity)).Length;


    internal static PlanetUIInfo FindPlanetByName(string planetName, IEnumerable<PlanetUIInfo> enumerable)
    {
        PlanetUIInfo planetUIInfo = null;
        foreach (var uiInfo in enumerable)
        {
            // The name is classified again for every element. If classification returns null, only
            // entries whose planetName is null match. The method returns null when nothing
            // matches.
            if (uiInfo.planetName == ClassifyPlanetName(planetName))
            {
                planetUIInfo = uiInfo;
                break;
            }
        }

        return planetUIInfo;
    }

    internal static string ClassifyPlanetName(string planetName)
    {
        // Patterns are tried in order, so a name containing more than one gets the first result.
        // Multiline changes nothing here because the patterns have no anchors.
        var match = Regex.Match(planetName, @"Beta", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        if (match.Success)
        {
            return "Antia Desert";
        }

        match = Regex.Match(planetName, @"M119", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        if (match.Success)
        {
            return "Planet of Tits";
        }
        
        match = Regex.Match(planetName, @"Gomorrah", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        if (match.Success)
        {
            return "Breton Canyons";
        }

        return null;
    }
}
