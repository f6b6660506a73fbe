/*
 * Passes position changes of PositionEntityViews to a mover service and then notifies each view's
 * observers. Add subscribes to a view's position-changed event and stores the view by ID; Remove
 * undoes both. For the local player's view, each change also publishes the altitude and points the
 * camera and HUD target IDs at that entity.
 */
using System;
using System.Collections.Generic;
using Svelto.ECS;
using Svelto.IoC;
using UnityEngine;

internal sealed class TransformSyncEngine : SingleEntityViewEngine<PositionEntityView>
{
    private readonly FloatObservable _altitudeObservable;
    private readonly Dictionary<int, PositionEntityView> _entityViews = new Dictionary<int, PositionEntityView>();

    public TransformSyncEngine(FloatObservable altitudeObservable)
    {
        _altitudeObservable = altitudeObservable;
    }

    [Inject]
    internal MoverService Mover { get; private set; }

    protected override void Add(PositionEntityView entityView)
    {
        entityView.positionSourceComponent.GetPositionChanged().subscribers +=
            new Action<PositionSource, PositionChangedArgs>(OnPositionChanged);
        // Dictionary.Add throws on a duplicate ID, so a view must be removed before another with
        // the same ID is added.
        _entityViews.Add(entityView.ID, entityView);
    }

    protected override void Remove(PositionEntityView entityView)
    {
        entityView.positionSourceComponent.GetPositionChanged().subscribers -=
            new Action<PositionSource, PositionChangedArgs>(OnPositionChanged);
        _entityViews.Remove(entityView.ID);
    }

    private void OnPositionChanged(PositionSource source, PositionChangedArgs args)
    {
        int entityId = args.entityId;
        bool isTeleport = args.isTeleport;

        PositionEntityView entityView;
        // The view is found by the event's entityId, not by the source. Events for IDs that are
        // not tracked are ignored.
        if (_entityViews.TryGetValue(entityId, out entityView))
        {
            Vector3 currentPosition = PositionUtil.GetPosition(entityView.transformComponent);
            Vector3 targetPosition = source.GetPosition();
            // Positions and the teleport flag go by ref, so the mover may change these locals.
            Mover.Move(entityView, ref currentPosition, ref targetPosition, ref isTeleport);

            // Observers run after Move, in a fixed order: position, then rotation, then state.
            entityView.observerComponent.GetPositionObserver().Dispatch(ref entityId);
            entityView.observerComponent.GetRotationObserver().Dispatch(ref entityId);
            entityView.observerComponent.GetStateObserver().Dispatch(ref entityId);

            if (entityView.localPlayerComponent.IsLocalPlayer())
            {
                // Altitude is read after the move, then dispatched by ref to the shared
                // observable.
                float altitude = entityView.altitudeComponent.GetAltitude();
                _altitudeObservable.Dispatch(ref altitude);
                entityView.cameraTargetComponent.GetTargetId().value = entityId;
                entityView.hudTargetComponent.GetTargetId().value = entityId;
            }
        }
    }
}
