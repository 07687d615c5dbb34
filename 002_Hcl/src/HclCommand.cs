using Hnc.Controls;

namespace Hcl
{
    /// <summary>
    /// A command of the spreadsheet: its engine action, the parameter set of that action and the
    /// dialog its actor shows.
    /// </summary>
    public class HclCommand : Command
    {
        public HclCommand(string commandName)
            : base(commandName)
        {
            ActionId = -1;
            ParameterSetId = -1;
        }

        public int ActionId { get; set; }

        public int ParameterSetId { get; set; }

        public string DlgName { get; set; }
    }
}
