/*
 * Blocks until a value from TNotifyToService is available and returns it as an int in TaskResult.
 * It takes UpdateNotifyT2S from the registry and deletes it, so each notification is consumed
 * once. If none is pending, it waits without timeout on Global\\TalretecUpdateNotifyT2S and takes
 * the value again, which may still be None.
 */
using System;
using Microsoft.Win32;

namespace Talretec.UpdateService.Task.TaskItem
{
    public class TWaitT2SNotify : UpdateTaskItem
    {
        protected override UpdateTaskItemResult Work()
        {
            DebugWriter.WriteLine("TWaitT2SNotify");

            UpdateTaskItemResult result = UpdateTaskItemResult.Result(TaskStatus.Done);

            int notifyData = GetNotifyData();

            if (notifyData == (int)UpdateNotifyData.None)
            {
                try
                {
                    DebugWriter.WriteLine("start waiting WellaRelNotify");

                    System.Threading.EventWaitHandle eventWaitHandle = EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyT2S");
                    eventWaitHandle.WaitOne();
                }
                catch (Exception ex)
                {
                    DebugWriter.WriteLine("Exception: " + ex.ToString());
                    result.Exception = ex;
                    // The registry is still read after a failed wait, so a pending value can be
                    // returned alongside Error.
                    result.Status = TaskStatus.Error;
                }

                notifyData = GetNotifyData();
            }

            result.TaskResult = notifyData;

            DebugWriter.WriteLine("TWaitT2SNotify End: " + (UpdateNotifyData)notifyData);

            return result;
        }

        private int GetNotifyData()
        {
            int notifyData = (int)UpdateNotifyData.None;

            // Opened writable because the value is deleted once read.
            RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(true);

            DebugWriter.WriteLine("updateKey: " + updateKey);

            if (updateKey != null)
            {
                try
                {
                    object regValue = updateKey.GetValue("UpdateNotifyT2S");
                    if (regValue != null)
                    {
                        // A non-DWORD value makes this cast throw before deletion; it is logged,
                        // the value stays, and None is returned.
                        notifyData = (int)regValue;
                        updateKey.DeleteValue("UpdateNotifyT2S");
                    }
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

            return notifyData;
        }
    }
}
