/*
 * Declares the callback signature that receives an UpdateTaskResult.
 */
namespace Talretec.UpdateService.Task
{
    public delegate void UpdateTaskCallback(UpdateTaskResult result); 
}
