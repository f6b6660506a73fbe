/*
 * Lets a scene object declare an EventSystemTimerUIEntityDescriptor entity.
 */
namespace Game.GUI.EventSystem.EntityDescriptors
{
    internal class EventSystemTimerUIEntityDescriptorHolder : Svelto.ECS.GenericEntityDescriptorHolder<EventSystemTimerUIEntityDescriptor>
    {
    }
}
