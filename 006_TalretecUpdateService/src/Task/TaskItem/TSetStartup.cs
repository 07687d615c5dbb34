/*
 * Writes an executable path to the key from OpenStartupRegistry, under the name
 * Constants.AppTitle. The path is the FilePath value under the key from OpenUpdateNeoRegistry.
 * When that value is missing or empty, it is this assembly's own location with the file name
 * swapped.
 */
using System;
using Microsoft.Win32;
using System.Reflection;

namespace Talretec.UpdateService.Task.TaskItem
{
    public class TSetStartup : UpdateTaskItem
    {
        protected override UpdateTaskItemResult Work()
        {
            DebugWriter.WriteLine("SetStartup");

            UpdateTaskItemResult result = UpdateTaskItemResult.Result(TaskStatus.Done);

            RegistryKey talretecUpdateKey = UpdateRegistryUtil.OpenUpdateNeoRegistry(true);

            string FilePath = "";

            if (talretecUpdateKey != null)
            {
                FilePath = (string)talretecUpdateKey.GetValue("FilePath");
                talretecUpdateKey.Close();
            }

            if (string.IsNullOrEmpty(FilePath))
            {
                FilePath = Assembly.GetExecutingAssembly().Location;
                // Replace changes every case-sensitive occurrence; if the location does not
                // contain the AppTitle file name, the path stays unchanged.
                FilePath = FilePath.Replace(Constants.AppTitle + ".exe", Constants.TalretecUpdateAppTitle + ".exe");
            }

            try
            {
                // A null key makes SetValue throw; like any write failure it becomes an Error
                // result instead of reaching the caller.
                using (RegistryKey startupKey = UpdateRegistryUtil.OpenStartupRegistry(true))
                {
                    startupKey.SetValue(Constants.AppTitle, FilePath);
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                result.Status = TaskStatus.Error;
            }

            DebugWriter.WriteLine("SetStartup End");

            return result;
        }
    }
}
