using System;
using Hnc.Controls;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// Property dialog of a list form control.
    /// </summary>
    internal class WidgetListPropertyDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Checks the cell range typed for the control.
        /// </summary>
        public event Func<string, bool> IsValidRanges;

        public WidgetListPropertyDlg(Engine engine, HclMarker marker)
            : base(engine, "hcell_widget_list_property_dlg.xml")
        {
            Marker = marker;
        }
    }
}
