// Stands in for the update service host: tells the tray that an update is there, then answers its notices.
using System;
using Talretec.UpdateService;
using Talretec.UpdateService.Task.TaskItem;

namespace UpdateServiceHost
{
    public static class UpdateServiceHost
    {
        public static void Main(string[] args)
        {
            new TNotifyToTray(UpdateNotifyData.Update).Execute();
            while (true)
            {
                UpdateNotifyData notifyData = (UpdateNotifyData)(int)new TWaitT2SNotify().Execute().TaskResult;
                Console.WriteLine("tray notice: " + notifyData);
                // No download source here: an accepted download is reported as done at once.
                if ((notifyData & UpdateNotifyData.DownloadAccepted) != 0)
                {
                    new TNotifyToTray(UpdateNotifyData.UpdateDownloaded).Execute();
                }
            }
        }
    }
}
