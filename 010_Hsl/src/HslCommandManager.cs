using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Frame;

namespace Hsl
{
    /// <summary>
    /// Application command manager and DRM manager: the command table (which engine action, parameter
    /// set and dialog each command stands for, HslCommandManager.Table.cs), the command of an engine
    /// action id, and whether the DRM module lets a command run.
    /// </summary>
    internal sealed partial class HslCommandManager : IAppCommandManager, IAppDRMManager
    {
        public struct Entry
        {
            public int ActionId;
            public int SetId;
            public string DlgName;
        }

        private static readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();
        private static readonly Dictionary<int, string> names = new Dictionary<int, string>();

        private static void Add(string name, int actionId, int setId, string dlgName)
        {
            entries.Add(name, new Entry { ActionId = actionId, SetId = setId, DlgName = dlgName });
            // A command with no engine action of its own keeps -1; the first command of an id names it.
            if (actionId != -1 && !names.ContainsKey(actionId))
                names.Add(actionId, name);
            // The engine takes the action's parameters in this set.
            if (actionId != -1 && setId != -1)
                HslAppModule.HslActionManager.GetInstance().SetParamSet(actionId, setId);
        }

        public static bool TryGetEntry(string name, out Entry entry)
        {
            return entries.TryGetValue(name, out entry);
        }

        /// <summary>
        /// Returns the name of the command bound to the action id, or null when none is.
        /// </summary>
        public string GetCommandName(int actionId)
        {
            string name;
            return names.TryGetValue(actionId, out name) ? name : null;
        }

        public bool IsExecutable(Command command)
        {
            HslCommand hslCommand = command as HslCommand;
            return hslCommand != null && hslCommand.IsDRMCheckExecute();
        }
    }
}
