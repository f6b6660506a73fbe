using UnityEngine;

namespace Robocraft.GUI
{
    /// <summary>
    /// A slider component's view: a progress bar whose value the presenter sets.
    /// </summary>
    internal sealed class GenericSliderComponentView : ComponentView
    {
        [SerializeField] UIProgressBar slider;

        public void SetSliderValue(float value)
        {
            slider.value = value;
        }
    }
}
