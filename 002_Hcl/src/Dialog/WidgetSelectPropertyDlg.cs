using System;
using Hnc.Controls;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// Property dialog of a check box or option button form control.
    /// </summary>
    internal class WidgetSelectPropertyDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Checks the cell range typed for the control.
        /// </summary>
        public event Func<string, bool> IsValidRanges;

        public WidgetSelectPropertyDlg(Engine engine, HclMarker marker)
            : base(engine, "hcell_widget_checkbox_property_dlg.xml")
        {
            Marker = marker;
        }
    }
}
