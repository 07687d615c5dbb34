// Stand-in for the vendor framework's DialogImpl: the WPF window a dialog is shown in.
namespace Hnc.Controls.Native
{
    public class DialogImpl : System.Windows.Window
    {
        public DialogImpl() { }
    }
}
