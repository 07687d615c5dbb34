/*
 * Publishes the notify flags for TWaitS2TNotify. It removes any unread UpdateNotifyT2S, stores the
 * flags as UpdateStatus and UpdateNotifyS2T, stamps UpdateNotifyTS with the current time in
 * seconds, then sets the event Global\\TalretecUpdateNotifyS2T. The reader accepts the S2T value
 * only when this stamp is not older than its last accepted read, so every notification must write
 * a fresh stamp.
 */
using System;
using Microsoft.Win32;

namespace Talretec.UpdateService.Task.TaskItem
{
    public class TNotifyToTray : UpdateTaskItem
    {
        private UpdateNotifyData notifyData;

        public TNotifyToTray(UpdateNotifyData data)
        {
            this.notifyData = data;
        }

        protected override UpdateTaskItemResult Work()
        {
            DebugWriter.WriteLine("NotifyToTray Start");

            UpdateTaskItemResult result = UpdateTaskItemResult.Result(TaskStatus.Done);

            RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(true);

            DebugWriter.WriteLine("updateKey: " + updateKey);
            DebugWriter.WriteLine("notifyData: " + notifyData.ToString());

            if (updateKey != null)
            {
                try
                {
                    updateKey.DeleteValue("UpdateNotifyT2S", false);
                    updateKey.SetValue("UpdateStatus", (int)(notifyData));
                    updateKey.SetValue("UpdateNotifyS2T", (int)(notifyData));

                    // Write Time;
                    DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    // Whole seconds from the 1970 value to DateTime.Now, rounded by
                    // Convert.ToInt64; TWaitS2TNotify compares it against its LastCheck computed
                    // the same way.
                    long unixTime = Convert.ToInt64((DateTime.Now - epoch).TotalSeconds);

                    updateKey.SetValue("UpdateNotifyTS", unixTime, RegistryValueKind.QWord);
                }
                catch (Exception ex)
                {
                    DebugWriter.WriteLine("Exception: " + ex.ToString());
                }
                finally
                {
                    updateKey.Close();
                }
            }

            try
            {
                System.Threading.EventWaitHandle eventWaitHandle = EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyS2T");
                eventWaitHandle.Set();
            }
            catch (Exception ex)
            {
                // Registry errors above are only logged; only an event failure sets Error.
                result.Exception = ex;
                result.Status = TaskStatus.Error;
            }

            DebugWriter.WriteLine("NotifyToTray End");

            return result;
        }
    }
}
