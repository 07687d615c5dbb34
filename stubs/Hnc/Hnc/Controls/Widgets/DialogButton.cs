// Stand-in for the vendor framework's DialogButton (a dialog's OK/Cancel button).
namespace Hnc.Controls.Widgets
{
    public class DialogButton : Button
    {
        public DialogButton() { }
        public DialogButton(Hnc.Controls.Engine engine) : base(engine) { }
    }
}
