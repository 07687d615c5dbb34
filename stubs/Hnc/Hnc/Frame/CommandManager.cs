// Stand-in for the vendor framework's CommandManager.
using System;
using System.Collections.Generic;

namespace Hnc.Frame
{
    public class CommandManager
    {
        public Hnc.Controls.ICommandFactory CommandFactory { get; set; }
        public Hnc.Frame.IAppCommandManager AppCommandManager { get; set; }
        private readonly System.Collections.Generic.Dictionary<string, Hnc.Controls.Command> commands = new System.Collections.Generic.Dictionary<string, Hnc.Controls.Command>();
        // A command is made by the command factory the first time its name is asked for, then kept.
        public Hnc.Controls.Command GetCommand(string name) { Hnc.Controls.Command command; if (name == null) return null; if (!commands.TryGetValue(name, out command) && CommandFactory != null) { command = CommandFactory.Create(name); if (command != null) commands.Add(name, command); } return command; }
        public Hnc.Controls.Command GetCommand(int actionId) { string name = AppCommandManager == null ? null : AppCommandManager.GetCommandName(actionId); return GetCommand(name); }
        public Hnc.Frame.IAppDRMManager AppDRMManager { get; set; }
        public IEnumerable<Hnc.Controls.Command> Commands { get { return commands.Values; } }
        private readonly Dictionary<string, bool> customs = new Dictionary<string, bool>();
        public void SetIsCustom(string name, bool isCustom) { customs[name] = isCustom; Hnc.Controls.Command command; if (commands.TryGetValue(name, out command)) command.IsCustom = isCustom; }
        public bool IsInitialized { get; private set; }
        public void InitInternal() { IsInitialized = true; }
    }
}
