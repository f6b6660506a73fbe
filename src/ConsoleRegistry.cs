using System;
using System.Collections.Generic;

/// <summary>
/// The chat console's commands: each is registered under a name with its category, description,
/// handler and the number of arguments it takes.
/// </summary>
internal sealed class ConsoleRegistry
{
    readonly Dictionary<string, ChatCommand> _commands = new Dictionary<string, ChatCommand>(StringComparer.OrdinalIgnoreCase);

    internal static class CommandDefinitions
    {
        internal enum CommandCategory
        {
            Social,
            Multiplayer
        }
    }

    public void AddChatCommand(string name, CommandDefinitions.CommandCategory category, string description, Func<string, bool> handler,
                               int minArguments, int maxArguments)
    {
        _commands[name] = new ChatCommand(category, description, handler, minArguments, maxArguments);
    }

    public void RemoveChatCommand(string name)
    {
        _commands.Remove(name);
    }

    /// <summary>
    /// Runs a typed line: its first word names the command, the words after it are the arguments,
    /// handed to the handler as one text. An unknown name, or a number of arguments outside the
    /// command's limits, is refused (false) without calling the handler; otherwise the handler's
    /// answer is returned.
    /// </summary>
    public bool RunCommand(string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        ChatCommand command;
        if (words.Length == 0 || !_commands.TryGetValue(words[0], out command) || words.Length - 1 < command.minArguments || words.Length - 1 > command.maxArguments)
            return false;
        return command.handler(string.Join(" ", words, 1, words.Length - 1));
    }

    /// <summary>
    /// The target is the platform id, optionally followed by the friend id; a missing part comes
    /// back empty, never null.
    /// </summary>
    public static void GetPlatformInfoFromTarget(string target, out string platformId, out string friendId)
    {
        platformId = string.Empty;
        friendId = string.Empty;
        if (target == null)
            return;

        string[] parts = target.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length > 0)
            platformId = parts[0];
        if (parts.Length > 1)
            friendId = parts[1];
    }

    sealed class ChatCommand
    {
        public readonly CommandDefinitions.CommandCategory category;
        public readonly string description;
        public readonly Func<string, bool> handler;
        public readonly int minArguments;
        public readonly int maxArguments;

        public ChatCommand(CommandDefinitions.CommandCategory category, string description, Func<string, bool> handler, int minArguments,
                           int maxArguments)
        {
            this.category = category;
            this.description = description;
            this.handler = handler;
            this.minArguments = minArguments;
            this.maxArguments = maxArguments;
        }
    }
}
