/*
 * Holds the inspector settings and widgets of an event timer display: a minute threshold for the
 * alert, the timer label, the alert animation with its clip, and background colours. Getters
 * return serialized values; setters write straight into the NGUI or animation components.
 */
namespace Game.GUI.EventSystem.Implementors
{
    using global::EventSystem.Components;
    using UnityEngine;

    internal class EventSystemTimerUIImplementor : MonoBehaviour, IEventSystemTimerUIComponent
    {
        [SerializeField] int minutesAfterWhichShowAlert;
        [SerializeField] UILabel _timerLabel;

        [SerializeField] AnimationClip _alertAnimationClip;
        [SerializeField] Animation _alertAnimation;
        [SerializeField] AnimatedColor _animatedColor;

        [SerializeField] Color _defaultBgColor;

        public int MinutesAfterWhichShowAlert
        {
            get { return minutesAfterWhichShowAlert; }
        }

        public string TimerLabel
        {
            set { _timerLabel.text = value; }
        }

        public Animation AlertAnimation
        {
            get { return _alertAnimation; }
        }

        public string AlertAnimationClipName
        {
            // Returns only the clip asset's name, the form Unity's Animation API takes to play a
            // clip, so the clip must be assigned.
            get { return _alertAnimationClip.name; }
        }

        public Color AnimatedBgColor
        {
            set { _animatedColor.color = value; }
        }

        public Color DefaultBgColor
        {
            get { return _defaultBgColor; }
        }
    }
}
