using System;
using Hnc.Controls;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// Property dialog of a scroll form control.
    /// </summary>
    internal class WidgetScrollPropertyDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Checks the cell range typed for the control.
        /// </summary>
        public event Func<string, bool> IsValidRanges;

        public WidgetScrollPropertyDlg(Engine engine, HclMarker marker)
            : base(engine, "hcell_widget_scroll_property_dlg.xml")
        {
            Marker = marker;
        }
    }
}
