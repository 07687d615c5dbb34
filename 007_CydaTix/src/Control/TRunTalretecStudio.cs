using Talretec.UpdateService;
using Talretec.UpdateService.Task.TaskItem;

namespace Talretec.Update.Control
{
	/// <summary>
	/// Starts the update: tells the service that the user asked to install the downloaded update.
	/// </summary>
	public class TRunTalretecStudio : UpdateTaskItem
	{
		protected override UpdateTaskItemResult Work()
		{
			DebugWriter.WriteLine("TRunTalretecStudio");

			return new TNotifyToService(UpdateNotifyData.Update).Execute();
		}
	}
}
