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
		/// Every command name produces an HslCommand.
		/// </summary>
		public Command Create(string commandName)
		{
			return new HslCommand(commandName);
		}
	}

	#endregion
}
