/*
 * Unity component that exposes map-wide settings serialized in the scene: fog, gravity, the sky
 * dome renderer and spot ranges derived from the three fog visibility levels. Start caches the
 * required Animator and creates the visibility dispatcher keyed by the GameObject's instance ID,
 * so FSM and mapVisibility are null until Unity calls Start.
 */
using System.Diagnostics;
using EventSystem.DataStructures;
using Svelto.ECS;
using UnityEngine;

namespace Simulation.GraphicsSettings.Implementors
{
    [RequireComponent(typeof(Animator))]
    class MapSettingsImplementor : MonoBehaviour, IMapSettings, ISkyFogHost, ISkyDomeSettings, SpotRangeSettings, IMapVisibilityState, IBattleStatsComponent, IBattleStatsPlayerComponent
    {
        public Animator FSM { get; private set; }

        public FogGraphicsSettings fogGraphicsSettings { get { return _fogGraphicsSettings; } }

        public Renderer skyDomeRenderer { get { return _skyDomeRenderer; } }

        public GravitySettings gravitySettings { get { return _gravitySettings; } }

        /// <summary>
        /// Each spot range is recomputed from the serialized fog settings on every read and is not
        /// cached.
        /// </summary>
        public float goodVisibilitySpotRange { get { return _fogGraphicsSettings.goodVisibility.GetSpotDistance(); } }

        public float poorVisibilitySpotRange { get { return _fogGraphicsSettings.poorVisibility.GetSpotDistance(); } }

        public float veryPoorVisibilitySpotRange { get { return _fogGraphicsSettings.veryPoorVisibility.GetSpotDistance(); } }

        public DispatchOnSet<MapVisibility> mapVisibility { get; private set; }

        public bool isDefaultVisibility { get { return _isDefaultVisibility; } set { _isDefaultVisibility = value; } }

        void Start()
        {
            // RequireComponent adds an Animator to this GameObject, so this lookup finds one.
            FSM = gameObject.GetComponent<Animator>();
            var entityId = gameObject.GetInstanceID();
            mapVisibility = new DispatchOnSet<MapVisibility>(entityId);
        }

        [SerializeField]
        FogGraphicsSettings _fogGraphicsSettings;

        [SerializeField]
        GravitySettings _gravitySettings;

        [SerializeField]
        Renderer _skyDomeRenderer;

        /// <summary>
        /// Calls to this method are dropped from builds where DEBUG is not defined.
        /// </summary>
        [Conditional("DEBUG")]
        void CheckIfFieldsInitialized()
        {
        }

        /// <summary>
        /// Starts true, and the setter stores any value without checks.
        /// </summary>
        bool _isDefaultVisibility = true;
    }
}
