// Stand-in for the vendor framework's GroupBox (a panel with a caption).
namespace Hnc.Controls.Panels
{
    public class GroupBox : Panel
    {
        public GroupBox() { }
        public GroupBox(Hnc.Controls.Engine engine) : base(engine) { }
        public string Caption { get; set; }
    }
}
