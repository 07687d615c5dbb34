// Stand-in for the vendor framework's IAppCommandManager: the application's table from engine action id to command name.
namespace Hnc.Frame
{
    public interface IAppCommandManager
    {
        string GetCommandName(int actionId);
    }
}
