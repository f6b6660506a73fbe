using EventSystem.GUI.DataStructures;

namespace EventSystem.DataStructures
{
    /// <summary>
    /// Holds the event system's GUI information loaded from its bundle, under the id of the
    /// bundle it came from.
    /// </summary>
    sealed class EventSystemEntitiesFactory
    {
        internal EventSystemUIInfo uiInfo { get; private set; }

        internal int entityId { get; private set; }

        internal void BuildEntities(EventSystemUIInfo info, int id)
        {
            uiInfo = info;
            entityId = id;
        }
    }
}
