/*
 * Contract for a task whose Execute yields an UpdateTaskResult and raises OnComplete.
 */
namespace Talretec.UpdateService.Task
{
    public interface IUpdateServiceTask
    {
        UpdateTaskResult Execute();
        event UpdateTaskCallback OnComplete;
    }
}
