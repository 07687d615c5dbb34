// Stand-in for the vendor framework's ISelectable (a widget with a chosen item that raises Commanding).
using System;
namespace Hnc.Controls.Widgets
{
    public interface ISelectable
    {
        int SelectedIndex { get; set; }
        event EventHandler Commanding;
    }
}
