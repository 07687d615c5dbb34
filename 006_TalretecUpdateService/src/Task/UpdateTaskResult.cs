namespace Talretec.UpdateService.Task
{
    /// <summary>
    /// The result of a complete update task, handed to OnComplete.
    /// </summary>
    public class UpdateTaskResult
    {
    }
}
