/*
 * Blocks until a notification written by TNotifyToTray is available and returns its flags as an
 * int in TaskResult. It first reads UpdateNotifyS2T. If that yields None, it waits without timeout
 * on Global\\TalretecUpdateNotifyS2T and reads once more, so after waking it can still return
 * None. The value is left in the registry; repeat delivery is kept out instead by the static
 * LastCheck time shared by all instances.
 */
using System;
using Microsoft.Win32;

namespace Talretec.UpdateService.Task.TaskItem
{
    public class TWaitS2TNotify : UpdateTaskItem
    {
        /// <summary>
        /// Starts at the 1970 value so the first read accepts any stamp; it is moved to the current
        /// time on each accepted read.
        /// </summary>
        public static DateTime LastCheck = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        
        protected override UpdateTaskItemResult Work()
        {
            DebugWriter.WriteLine("TWaitS2TNotify");

            UpdateTaskItemResult result = UpdateTaskItemResult.Result(TaskStatus.Done);

            int notifyData = GetNotifyData();

            DebugWriter.WriteLine("recv notifyData: " + ((UpdateNotifyData)notifyData).ToString());

            if (notifyData == (int)UpdateNotifyData.None)
            {
                try
                {
                    DebugWriter.WriteLine("start waiting WellaRelNotify");

                    System.Threading.EventWaitHandle eventWaitHandle = EventWaitHandleUtil.GetHandle("Global\\TalretecUpdateNotifyS2T");
                    eventWaitHandle.WaitOne();
                }
                catch (Exception ex)
                {
                    DebugWriter.WriteLine("Exception: " + ex.ToString());
                    result.Exception = ex;
                    // The re-read below runs even when the wait failed.
                    result.Status = TaskStatus.Error;
                }

                notifyData = GetNotifyData();
                DebugWriter.WriteLine("recv notifyData: " + ((UpdateNotifyData)notifyData).ToString());
            }

            result.TaskResult = notifyData;
            
            DebugWriter.WriteLine("TWaitS2TNotify End: " + notifyData);

            return result;
        }

        private int GetNotifyData()
        {
            int notifyData = (int)UpdateNotifyData.None;

            RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(false);

            DebugWriter.WriteLine("updateKey: " + updateKey);
            
            if (updateKey != null)
            {
                try
                {
                    object regValue = updateKey.GetValue("UpdateNotifyS2T", null);

                    object ts = updateKey.GetValue("UpdateNotifyTS", null);
                    if (ts != null)
                    {
                        long unixTime = Convert.ToInt64(ts);
                        DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        long lastCheck = Convert.ToInt64((LastCheck - epoch).TotalSeconds);

                        DebugWriter.WriteLine("notify time: " + unixTime);
                        DebugWriter.WriteLine("last check time: " + lastCheck);

                        // Example: stamp 1000 with LastCheck at 0 is accepted and LastCheck moves
                        // to now, say 1005; a later read of the same stamp fails 1005 <= 1000 and
                        // yields None. A missing stamp also yields None.
                        if (lastCheck <= unixTime && regValue != null)
                        {
                            // A value that is not a DWORD makes this cast throw; the catch logs it
                            // and None is returned.
                            notifyData = (int)regValue;
                            LastCheck = DateTime.Now;
                        }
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
