/*
 * ScriptableObject asset holding the event system's UI configuration under labelled inspector
 * headers. It has shared atmosphere and gravity rule entries, per-planet entries and per-map
 * entries. EventSystemAssetBundleLoader loads this asset from the bundle and passes it to the
 * entities factory. Every getter returns the stored array itself rather than a copy.
 */
using System.Collections.Generic;
using EventSystem.DataStructures;
using UnityEngine;
using System.Runtime.CompilerServices;

namespace EventSystem.GUI.DataStructures
{
    [CreateAssetMenu(menuName = "ScriptableObjects/EventSystemUIInfo",
        fileName = "EventSystemUIInfo", order = 4)]
    public class EventSystemUIInfo : ScriptableObject
    {
		[Header("Common UI configuration info")]
		[SerializeField] AtmosphereRuleUIInfo[] _atmosphereRuleUIInfo;
        [SerializeField] GravityRuleUIInfo[] _gravityRuleUIInfo;
        [Header("Per-planet UI configuration info")]
        [SerializeField] PlanetUIInfo[] _planetsUIInfo;
        [Header("Per-map UI configuration info")]
        [SerializeField] MapUIInfo[] _mapsUIInfo;
        public AtmosphereRuleUIInfo[] atmosphereRuleUIInfo
        {
            get
            {
                return _atmosphereRuleUIInfo;
            }
        }

        public GravityRuleUIInfo[] gravityRuleUIInfo
        {
            get
            {
                return _gravityRuleUIInfo;
            }
        }

        /// <summary>
        /// This is typed as IEnumerable, so callers iterate the planet entries instead of indexing
        /// them.
        /// </summary>
        public IEnumerable<PlanetUIInfo> planetsUIInfo
        {
            get
            {
                return  _planetsUIInfo;
            }
        }

        public MapUIInfo[] mapsUIInfo
        {
            get
            {
                return _mapsUIInfo;
            }
        }
    }
}
