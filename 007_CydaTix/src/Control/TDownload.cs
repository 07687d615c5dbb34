using System;
using Microsoft.Win32;
using Talretec.UpdateService;
using Talretec.UpdateService.Task.TaskItem;

namespace Talretec.Update.Control
{
	/// <summary>
	/// Tells the service that the user accepted the download, then waits until the service tells
	/// that the update was downloaded (Done) or failed (Error).
	/// </summary>
	public class TDownload : UpdateTaskItem
	{
		protected override UpdateTaskItemResult Work()
		{
			DebugWriter.WriteLine("TDownload");

			UpdateTaskItemResult result = new TNotifyToService(UpdateNotifyData.DownloadAccepted).Execute();
			if (result.Status == TaskStatus.Error)
			{
				return result;
			}

			// The window's own listener waits on the same event and may take the signal, so the
			// last notice is read from UpdateStatus after every wake or second; the request deleted
			// UpdateNotifyS2T, so the status counts once the service's answer has written it again.
			UpdateNotifyData notifyData = UpdateNotifyData.None;
			while (!FlagUtil.HasFlag(notifyData, UpdateNotifyData.UpdateDownloaded) && !FlagUtil.HasFlag(notifyData, UpdateNotifyData.UpdateError))
			{
				EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyS2T").WaitOne(1000);
				notifyData = GetUpdateStatus();
			}

			DebugWriter.WriteLine("TDownload End: " + notifyData);

			if (FlagUtil.HasFlag(notifyData, UpdateNotifyData.UpdateError))
			{
				result.Status = TaskStatus.Error;
			}
			return result;
		}

		private UpdateNotifyData GetUpdateStatus()
		{
			UpdateNotifyData notifyData = UpdateNotifyData.None;

			RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(false);
			if (updateKey != null)
			{
				if (updateKey.GetValue("UpdateNotifyS2T") != null)
					notifyData = (UpdateNotifyData)Convert.ToInt32(updateKey.GetValue("UpdateStatus", 0));
				updateKey.Close();
			}
			return notifyData;
		}
	}
}
