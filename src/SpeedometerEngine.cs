/*
 * Connects the locally owned vehicle's speedometer to a HUD object. When a speedometer view owned
 * by this client is added, the engine builds the HUD prefab inactive and keeps its SpeedometerHud
 * component. Once the framework reports ready, RegisterListeners queries the views and subscribes
 * to speed and moving events on the first owned view, writing each value straight into the HUD.
 * Removing an owned view unsubscribes both handlers.
 */
using Robocraft.GUI;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Factories;
using UnityEngine;

internal sealed class SpeedometerEngine : SingleEntityViewEngine<SpeedometerEntityView>, IQueryingEntityViewEngine, IEngine
{
    [System.Diagnostics.DebuggerBrowsableAttribute((System.Diagnostics.DebuggerBrowsableState)0)]
    private IEntityViewsDB entityViews;

    private IGameObjectFactory gameObjectFactory;

    private IFrameworkLifecycle lifecycle;

    private SpeedometerHud speedometerHud;

    public SpeedometerEngine(IGameObjectFactory factory, IFrameworkLifecycle frameworkLifecycle)
    {
        gameObjectFactory = factory;
        lifecycle = frameworkLifecycle;
        // RegisterListeners queries the entity views database, so it runs on framework ready
        // rather than in the constructor.
        lifecycle.AddFrameworkReadyListener(RegisterListeners);
    }

    private IEntityViewsDB GetEntityViews()
    {
        return entityViews;
    }

    public IEntityViewsDB entityViewsDB
    {
        set
        {
            entityViews = value;
        }
    }

    public void Ready()
    {
    }

    protected override void Add(SpeedometerEntityView view)
    {
        if(view.mpViewController.ownedByMe)
        {
            GameObject gameObject = gameObjectFactory.Build(StringLookup.iiz(115414813));
            gameObject.SetActive(false);
            speedometerHud = gameObject.GetComponent<SpeedometerHud>();
        }
    }

    protected override void Remove(SpeedometerEntityView view)
    {
        if(view.mpViewController.ownedByMe)
        {
            // New delegates built over the same method and target compare equal, so these calls
            // match the handlers registered in RegisterListeners.
            view.speedometer.GetSpeedDispatcher().StopNotify(new System.Action<int, float>(OnSpeedChanged));
            view.speedometer.GetMovingDispatcher().StopNotify(new System.Action<int, bool>(OnVisibilityChanged));
        }
    }

    private void OnSpeedChanged(int id, float speed)
    {
        speedometerHud.displayedSpeed = speed;
    }

    private void OnVisibilityChanged(int id, bool shown)
    {
        speedometerHud.isShown = shown;
    }

    private void RegisterListeners()
    {
        FasterReadOnlyList<SpeedometerEntityView> views = GetEntityViews().QueryEntityViews<SpeedometerEntityView>();
        foreach (SpeedometerEntityView current in views)
        {
            if (current.mpViewController.ownedByMe)
            {
                current.speedometer.GetSpeedDispatcher().NotifyOnValueSet(new System.Action<int, float>(OnSpeedChanged));
                current.speedometer.GetMovingDispatcher().NotifyOnValueSet(new System.Action<int, bool>(OnVisibilityChanged));
                // Pushes the current moving state once so the HUD matches it before the next
                // change arrives. This is skipped when no HUD has been built.
                if (speedometerHud != (Object)null)
                {
                    OnVisibilityChanged(current.ID, current.speedometer.GetMovingDispatcher().value);
                }
                // Only the first owned view found is subscribed.
                break;
            }
        }
    }
}
