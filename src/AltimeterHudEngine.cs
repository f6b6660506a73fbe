/*
 * Builds and drives an altimeter HUD for altimeter entities owned by the local client. When an
 * owned AltimeterView is added, the engine builds the HUD object, starts it inactive and
 * subscribes to the component's value and visibility dispatchers. Removing the view drops those
 * subscriptions. Both handlers only forward values to the stored HUD component, so they rely on
 * Add having built it.
 */
using System;
using Svelto.ECS;
using Svelto.Factories;
using UnityEngine;

internal sealed class AltimeterHudEngine : SingleEntityViewEngine<AltimeterView>, IQueryingEntityViewEngine
{
    private IEntityViewsDB _entityViewsDB;
    private readonly IGameObjectFactory _gameObjectFactory;
    private AltimeterHud _altimeterHud;

    public AltimeterHudEngine(IGameObjectFactory gameObjectFactory)
    {
        _gameObjectFactory = gameObjectFactory;
    }

    public IEntityViewsDB entityViewsDB
    {
        set { _entityViewsDB = value; }
    }

    public void Ready()
    {
    }

    protected override void Add(AltimeterView entityView)
    {
        // Views not owned locally get no HUD and no subscriptions. A second owned view would
        // replace the stored HUD reference.
        if (entityView.ownershipComponent.ownedByMe)
        {
            // The HUD starts hidden. The direct OnShownChanged call below then applies the
            // dispatcher's current visibility at once, instead of waiting for the next change.
            GameObject go = _gameObjectFactory.Build(StringLookup.Get(115415156));
            go.SetActive(false);
            _altimeterHud = go.GetComponent<AltimeterHud>();

            entityView.altimeterComponent.GetSpeedDispatcher().NotifyOnValueSet(new Action<int, float>(OnHeightChanged));
            entityView.altimeterComponent.GetActiveDispatcher().NotifyOnValueSet(new Action<int, bool>(OnShownChanged));
            OnShownChanged(entityView.ID, entityView.altimeterComponent.GetActiveDispatcher().value);
        }
    }

    protected override void Remove(AltimeterView entityView)
    {
        // This is the same ownership test as in Add, so only the subscriptions Add made are
        // stopped.
        if (entityView.ownershipComponent.ownedByMe)
        {
            entityView.altimeterComponent.GetSpeedDispatcher().StopNotify(new Action<int, float>(OnHeightChanged));
            entityView.altimeterComponent.GetActiveDispatcher().StopNotify(new Action<int, bool>(OnShownChanged));
        }
    }

    private void OnHeightChanged(int id, float height)
    {
        _altimeterHud.displayedHeight = height;
    }

    private void OnShownChanged(int id, bool isShown)
    {
        _altimeterHud.isShown = isShown;
    }
}
