// Stand-in for the vendor framework's IUpdater (sets a command widget's state).
namespace Hnc.Controls
{
    public interface IUpdater
    {
        void Update(Hnc.Controls.Widgets.Widget widget, int flag);
    }
}
