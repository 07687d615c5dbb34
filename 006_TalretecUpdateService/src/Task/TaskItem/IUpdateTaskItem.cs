/*
 * Contract for a single step whose Execute returns an UpdateTaskItemResult.
 */
namespace Talretec.UpdateService.Task.TaskItem
{
    public interface IUpdateTaskItem
    {
        UpdateTaskItemResult Execute();
    }
}
