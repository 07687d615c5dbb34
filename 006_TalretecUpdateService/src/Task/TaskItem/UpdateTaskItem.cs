namespace Talretec.UpdateService.Task.TaskItem
{
    /// <summary>
    /// Base of every task item: Execute runs the item's Work and hands back its result.
    /// </summary>
    public abstract class UpdateTaskItem : IUpdateTaskItem
    {
        public UpdateTaskItemResult Execute()
        {
            return Work();
        }

        protected abstract UpdateTaskItemResult Work();
    }
}
