// Stand-in for the audio-event library (Fabric): the event manager that sound events are posted to. Nothing plays: events and parameters are recorded.
using System.Collections.Generic;
using UnityEngine;

namespace Fabric
{
    /// <summary>
    /// Takes the game's audio events. There is no audio device behind it: each posted event is
    /// recorded (the most recent <see cref="MaxRecorded"/> are kept) and each parameter keeps its
    /// last value, but no sound plays, so no event is ever active.
    /// </summary>
    public class EventManager
    {
        /// <summary>How many posted events <see cref="PostedEvents"/> keeps.</summary>
        public const int MaxRecorded = 256;

        static EventManager _instance;

        readonly List<PostedEvent> _posted = new List<PostedEvent>();
        readonly Dictionary<string, float> _parameters = new Dictionary<string, float>();

        public static EventManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new EventManager();
                return _instance;
            }
        }

        /// <summary>Events posted so far, in all.</summary>
        public int PostedCount { get; private set; }

        /// <summary>The most recent posted events, oldest first.</summary>
        public IList<PostedEvent> PostedEvents
        {
            get { return _posted.AsReadOnly(); }
        }

        public bool PostEvent(string eventName, EventAction eventAction)
        {
            return PostEvent(eventName, eventAction, null, null);
        }

        /// <summary>Records the event; answers true when it has a name (nothing plays).</summary>
        public bool PostEvent(string eventName, EventAction eventAction, object parameter, GameObject parentGameObject)
        {
            PostedCount++;
            if (_posted.Count == MaxRecorded)
                _posted.RemoveAt(0);
            _posted.Add(new PostedEvent(eventName, eventAction, parameter, parentGameObject));
            return !string.IsNullOrEmpty(eventName);
        }

        /// <summary>Keeps the parameter's value for that event and object.</summary>
        public void SetParameter(string eventName, string parameterName, float value, GameObject parentGameObject)
        {
            _parameters[ParameterKey(eventName, parameterName, parentGameObject)] = value;
        }

        /// <summary>The value last set for that parameter, or 0 when none was set.</summary>
        public float GetParameter(string eventName, string parameterName, GameObject parentGameObject)
        {
            float value;
            _parameters.TryGetValue(ParameterKey(eventName, parameterName, parentGameObject), out value);
            return value;
        }

        /// <summary>Always false: nothing plays.</summary>
        public bool IsEventActive(string eventName, GameObject parentGameObject)
        {
            return false;
        }

        static string ParameterKey(string eventName, string parameterName, GameObject parentGameObject)
        {
            int id = (object)parentGameObject == null ? 0 : parentGameObject.GetInstanceID();
            return eventName + "\u0001" + parameterName + "\u0001" + id;
        }
    }

    /// <summary>One recorded <see cref="EventManager.PostEvent(string, EventAction, object, GameObject)"/> call.</summary>
    public sealed class PostedEvent
    {
        public PostedEvent(string eventName, EventAction action, object parameter, GameObject parentGameObject)
        {
            EventName = eventName;
            Action = action;
            Parameter = parameter;
            ParentGameObject = parentGameObject;
        }

        public string EventName { get; private set; }

        public EventAction Action { get; private set; }

        public object Parameter { get; private set; }

        public GameObject ParentGameObject { get; private set; }
    }
}
