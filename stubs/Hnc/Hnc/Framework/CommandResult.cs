// Stand-in for the vendor framework's CommandResult: how a command ran.
namespace Hnc.Framework
{
    public enum CommandResult
    {
        Normal,
        Failed,
    }
}
