/*
 * Adds a chat command in the multiplayer category when dependencies are injected, and removes it
 * by the same key when the framework is torn down. The command passes a non-empty room name to a
 * newly built join-room request.
 */
using Svelto.Command;
using Svelto.Context;
using Svelto.IoC;

internal sealed class CommandRegistrationInitializer : Svelto.IoC.IInitialize, Svelto.Context.IWaitForFrameworkDestruction
{
    [Inject]
    internal ConsoleRegistry Registry { private get; set; }

    [Inject]
    internal Svelto.Command.ICommandFactory CommandFactory { private get; set; }

    public void OnDependenciesInjected()
    {
        this.Registry.AddChatCommand(StringLookup.iiz(115353821), ConsoleRegistry.CommandDefinitions.CommandCategory.Multiplayer, StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115353839)), new System.Func<string, bool>(JoinRoom), 1, 2147483647);
    }

    public void OnFrameworkDestroyed()
    {
        this.Registry.RemoveChatCommand(StringLookup.iiz(115353821));
    }

    private bool JoinRoom(string roomName)
    {
        // A null or empty name returns false and builds no request.
        if (!string.IsNullOrEmpty(roomName)) {
            this.CommandFactory.Build<JoinRoomRequest2>().SetRoomName(roomName).Execute();
            return true;
        }
        return false;
    }
}
