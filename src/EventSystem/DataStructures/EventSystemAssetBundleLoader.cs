/*
 * Loads the event system asset bundle in two phases. The static Preload coroutine fetches the
 * bundle set and stores it in a static field shared by all instances. Later,
 * OnDependenciesInjected loads the UI info asset from the main bundle and passes it, with the
 * bundle's instance ID, to the injected entities factory. Preload must have completed before an
 * instance receives its injection, or that step throws.
 */
using System;
using System.Collections;
using EventSystem.GUI.DataStructures;
using Svelto.Context;
using Svelto.ECS;
using Svelto.IoC;
using UnityEngine;

namespace EventSystem.DataStructures
{
    sealed class EventSystemAssetBundleLoader : MonoBehaviour, IInitialize
    {
        const string ASSET_NAME = "EventSystemUIInfo.asset";

        const string BUNDLE_FOLDER = "EventSystemBundles";

        const string BUNDLE_NAME = "eventSystem";

        static AssetBundleSet _assetBundleAndDependencies;

        internal static IEnumerator Preload()
        {
            var assetBundleAndDependencies = BundleLoader.FetchAssetBundleAsync(BUNDLE_FOLDER, BUNDLE_NAME);
            yield return assetBundleAndDependencies;
            // After the nested yield finishes, Current holds the fetched result, which is cast to
            // AssetBundleSet.
            _assetBundleAndDependencies = (AssetBundleSet) assetBundleAndDependencies.Current;
        }

        public void OnDependenciesInjected()
        {
            if (_assetBundleAndDependencies == null)
            {
                throw new Exception("Preload() needs to be invoked before this class gets instantiated");
            }

            var bundle = _assetBundleAndDependencies.MainBundle;
            var eventSystemUIAsset = bundle.LoadAsset<EventSystemUIInfo>(ASSET_NAME);
            // The bundle's instance ID becomes the ID under which the factory builds the entities.
            var bundleInstanceId = bundle.GetInstanceID();
            eventSystemEntitiesFactory.BuildEntities(eventSystemUIAsset, bundleInstanceId);
        }

        [Inject] EventSystemEntitiesFactory eventSystemEntitiesFactory { get; set; }
    }
}
