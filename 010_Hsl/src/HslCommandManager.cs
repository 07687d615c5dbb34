using Hnc.Controls;
using Hnc.Frame;

namespace Hsl
{
    /// <summary>
    /// Application command manager and DRM manager: finds the command of an engine action id and
    /// asks the DRM module whether a command may run.
    /// </summary>
    internal sealed class HslCommandManager : IAppCommandManager, IAppDRMManager
    {
        /// <summary>
        /// Returns the name of the command bound to the action id, or null when none is.
        /// </summary>
        public string GetCommandName(int actionId)
        {
            foreach (Command command in HslApp.CommandManager.Commands)
            {
                HslCommand hslCommand = command as HslCommand;
                if (hslCommand != null && hslCommand.ActionId == actionId)
                    return hslCommand.Name;
            }
            return null;
        }

        public bool IsExecutable(Command command)
        {
            HslCommand hslCommand = command as HslCommand;
            return hslCommand != null && hslCommand.IsDRMCheckExecute();
        }
    }
}
