using System;

namespace Talretec.UpdateService.Task.TaskItem
{
    /// <summary>
    /// What a task item returns: its status, the value it produced and the exception that stopped it.
    /// </summary>
    public class UpdateTaskItemResult
    {
        public TaskStatus Status { get; set; }

        public object TaskResult { get; set; }

        public Exception Exception { get; set; }

        public static UpdateTaskItemResult Result(TaskStatus status)
        {
            UpdateTaskItemResult result = new UpdateTaskItemResult();
            result.Status = status;
            return result;
        }

        public bool HasFlag(TaskStatus flag)
        {
            return Status.HasFlag(flag);
        }
    }
}
