// Stand-in for the vendor framework's IActorFactory: makes the actor of a command.
namespace Hnc.Controls.Manager
{
    public interface IActorFactory
    {
        Hnc.Controls.IActor Create(Hnc.Controls.Command command);
    }
}
