/*
 * Stores the notify flags as the DWORD UpdateNotifyT2S in the update registry key, removes
 * UpdateNotifyS2T, then sets the event Global\\TalretecUpdateNotifyT2S. TWaitT2SNotify blocks on
 * that event and then reads and deletes the value. Writing before signalling lets the waiter find
 * the value when it wakes.
 */
using System;
using Microsoft.Win32;

namespace Talretec.UpdateService.Task.TaskItem
{
    public class TNotifyToService : UpdateTaskItem
    {
        private UpdateNotifyData notifyData;

        public TNotifyToService(UpdateNotifyData data)
        {
            this.notifyData = data;
        }

        protected override UpdateTaskItemResult Work()
        {
            DebugWriter.WriteLine("NotifyToService");

            UpdateTaskItemResult result = UpdateTaskItemResult.Result(TaskStatus.Done);

            RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(true);

            DebugWriter.WriteLine("updateKey: " + updateKey);
            DebugWriter.WriteLine("notifyData: " + notifyData.ToString());

            if (updateKey != null)
            {
                try
                {
                    updateKey.SetValue("UpdateNotifyT2S", (int)(notifyData));
                    // With true, DeleteValue throws when UpdateNotifyS2T is absent; the catch only
                    // logs it, and the T2S value already written stays.
                    updateKey.DeleteValue("UpdateNotifyS2T", true);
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
                System.Threading.EventWaitHandle eventWaitHandle = EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyT2S");
                eventWaitHandle.Set();
            }
            catch (Exception ex)
            {
                // Only a failure to get or set the event marks the result Error; registry failures
                // are just logged.
                result.Exception = ex;
                result.Status = TaskStatus.Error;
            }

            DebugWriter.WriteLine("NotifyToService End");

            return result;
        }
    }
}
