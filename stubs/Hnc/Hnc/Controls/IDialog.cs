// Stand-in for the vendor framework's IDialog (what a dialog is to the widgets it holds).
namespace Hnc.Controls
{
    public interface IDialog
    {
    }
}
