/*
 * Keeps the settings and the AI flag passed to its initialiser; each call replaces the pair stored
 * before.
 */
using UnityEngine;

namespace Simulation.RenderingLimits
{
    internal sealed class ToggleOptimizationsOnVisibility : MonoBehaviour
    {
        OptimizationsOnVisibilitySettings _settings;
        bool _hasAI;

        public void InitialiseOptimizationsOnVisibilitySettings(OptimizationsOnVisibilitySettings settings, bool hasAI)
        {
            _settings = settings;
            _hasAI = hasAI;
        }
    }
}
