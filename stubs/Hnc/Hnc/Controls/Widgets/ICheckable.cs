// Stand-in for the vendor framework's ICheckable (a widget that can be checked).
using System;
namespace Hnc.Controls.Widgets
{
    public interface ICheckable
    {
        bool? IsChecked { get; set; }
        event EventHandler Commanding;
        bool IsEnabled { get; set; }
    }
}
