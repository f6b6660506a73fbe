/*
 * Keeps the settings and the AI flag passed to its initialiser; each call replaces the earlier
 * pair.
 */
using UnityEngine;

namespace Simulation.RenderingLimits
{
    internal sealed class ToggleScriptsOnVisibility : MonoBehaviour
    {
        ScriptsOnVisibilitySettings _settings;
        bool _hasAI;

        public void InitialiseScriptsOnVisibilitySettings(ScriptsOnVisibilitySettings settings, bool hasAI)
        {
            _settings = settings;
            _hasAI = hasAI;
        }
    }
}
