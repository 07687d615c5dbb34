using Hnc.Controls;

namespace Hcl
{
    /// <summary>
    /// Makes an HclCommand for every command name, with the action, set and dialog that the
    /// command table gives that name.
    /// </summary>
    public sealed class HclCommandFactory : ICommandFactory
    {
        public Command Create(string commandName)
        {
            HclCommand command = new HclCommand(commandName);
            HclCommandManager.Entry entry;
            if (HclCommandManager.TryGetEntry(commandName, out entry))
            {
                command.ActionId = entry.ActionId;
                command.ParameterSetId = entry.SetId;
                command.DlgName = entry.DlgName;
            }
            return command;
        }
    }
}
