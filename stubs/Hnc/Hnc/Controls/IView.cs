// Stand-in for the vendor framework's IView (what Find returns).
namespace Hnc.Controls
{
    public interface IView
    {
        bool IsEnabled { get; set; }
        Hnc.Controls.AttrType.Visibility Visibility { get; set; }
        void Update(int flag);
        Hnc.Controls.Views.View Parent { get; }
        Hnc.Controls.IView Find(string id, bool descendant);
    }
}
