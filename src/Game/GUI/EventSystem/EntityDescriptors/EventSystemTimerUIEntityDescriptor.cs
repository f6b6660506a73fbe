/*
 * A descriptor whose entities carry only a TimerEntityView; it adds no members.
 */
namespace Game.GUI.EventSystem.EntityDescriptors
{
    internal class EventSystemTimerUIEntityDescriptor : Svelto.ECS.GenericEntityDescriptor<TimerEntityView>
    {
    }
}
