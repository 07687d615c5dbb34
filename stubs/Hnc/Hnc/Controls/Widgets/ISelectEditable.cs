// Stand-in for the vendor framework's ISelectEditable (a widget with a selected index).
using System;
namespace Hnc.Controls.Widgets
{
    public interface ISelectEditable
    {
        int SelectedIndex { get; set; }
        bool IsEnabled { get; set; }
        event EventHandler Commanding;
        Hnc.Controls.Data GetItemAt(int index);
        string Id { get; }
    }
}
