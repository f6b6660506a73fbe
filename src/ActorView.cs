/*
 * Entity view pairing an actor's state component with its configuration component.
 */
using Svelto.ECS;

sealed class ActorView : EntityView
{
    public IActorStateComponent actorState;
    public IActorConfigComponent actorConfig;
}
