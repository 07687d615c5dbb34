// Stand-in for the vendor framework's IMultiSelectEditable (a widget with several selected indexes).
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public interface IMultiSelectEditable
    {
        string Id { get; }
        IList<int> SelectedIndexes { get; set; }
        IList<int> DisableIndexes { get; set; }
        int ExecuteIndex { get; }
        int SelectedIndex { get; set; }
    }
}
