namespace EventSystem.Components
{
    using UnityEngine;

    /// <summary>
    /// Svelto component
    /// Interface which defines the key attributes of the countdown timer UI.
    /// </summary>
    public interface IEventSystemTimerUIComponent
    {
        /// <summary>
        /// Read-only: Defines the number of minutes accessible to the player when the alert animation should play.
        /// </summary>
        int MinutesAfterWhichShowAlert { get; }

        /// <summary>
        /// Set-only: Label that displays the countdown timer output.
        /// </summary>
        string TimerLabel { set; }

        /// <summary>
        /// Read-only: Referernce to the UI Animation component.
        /// </summary>
        Animation AlertAnimation { get; }

        /// <summary>
        /// Read-only: Defines the name of the animation clip to play when the animation alert should be played.
        /// </summary>
        string AlertAnimationClipName { get; }

        /// <summary>
        /// Set-only: Defines the color of the animated background for the countddown timer when an animation is played.
        /// </summary>
        Color AnimatedBgColor { set; }

        /// <summary>
        /// Read-only: Defines the default color of the background for the countdown timer when no animation is playing.
        /// </summary>
        Color DefaultBgColor { get; }
    }
}
