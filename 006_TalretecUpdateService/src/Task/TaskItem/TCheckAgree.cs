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
                // A missing value counts as not agreed; a value that is not a boolean throws an
                // invalid cast.
                isAgree = (bool)updateKey.GetValue("EnableBgDownload", false);
                updateKey.Close();
            }

            result.TaskResult = isAgree;

            return result;
        }
    }
}
