#region

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Frame;

#endregion

namespace Hsl
{
	#region HslCommandFactory

	/// <summary>
	/// 控件命令工厂类。
	/// </summary>
	internal sealed class HslCommandFactory : ICommandFactory
	{
		/// <summary>
		/// Every command name produces an HslCommand, with the action, set and dialog that the
		/// command table gives that name.
		/// </summary>
		public Command Create(string commandName)
		{
			HslCommand command = new HslCommand(commandName);
			HslCommandManager.Entry entry;
			if (HslCommandManager.TryGetEntry(commandName, out entry))
			{
				command.ActionId = entry.ActionId;
				command.ParameterSetId = entry.SetId;
				command.DlgName = entry.DlgName;
			}
			return command;
		}
	}

	#endregion
}
