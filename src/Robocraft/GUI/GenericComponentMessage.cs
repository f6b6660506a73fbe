namespace Robocraft.GUI
{
    /// <summary>
    /// A message passed up or down between GUI components: what it says, the component it is for
    /// (not kept), the component it comes from, and an optional value.
    /// </summary>
    internal sealed class GenericComponentMessage
    {
        public readonly MessageType Message;
        public readonly string Originator;
        public readonly IGenericComponentDataContainer Data;

        public GenericComponentMessage(MessageType message, string target, string originator)
            : this(message, target, originator, null)
        {
        }

        public GenericComponentMessage(MessageType message, string target, string originator, IGenericComponentDataContainer data)
        {
            Message = message;
            Originator = originator;
            Data = data;
        }
    }
}
