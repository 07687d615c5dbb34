// Stand-in for the vendor framework's ICommandChangeable (a button whose image and command can be swapped).
namespace Hnc.Controls
{
    public interface ICommandChangeable
    {
        void SetData(Image image, Command command);
    }
}
