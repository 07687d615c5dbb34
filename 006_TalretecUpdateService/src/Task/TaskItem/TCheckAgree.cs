using System;
using Microsoft.Win32;

namespace Talretec.UpdateService.Task.TaskItem
{
    /// <summary>
    /// Reports in TaskResult whether background downloading was agreed to.
    /// </summary>
    public class TCheckAgree : UpdateTaskItem
    {
        protected override UpdateTaskItemResult Work()
        {
            UpdateTaskItemResult result = UpdateTaskItemResult.Result(TaskStatus.Done);

            RegistryKey updateKey = UpdateRegistryUtil.OpenUpdateRegistry(true);

            bool isAgree = false;

            if (updateKey != null)
            {
                // A missing value counts as not agreed; a number counts as agreed when not 0, a
                // string when it reads True.
                isAgree = Convert.ToBoolean(updateKey.GetValue("EnableBgDownload", false));
                updateKey.Close();
            }

            result.TaskResult = isAgree;

            return result;
        }
    }
}
