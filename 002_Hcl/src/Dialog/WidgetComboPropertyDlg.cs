using System;
using Hnc.Controls;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// Property dialog of a combo form control.
    /// </summary>
    internal class WidgetComboPropertyDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Checks the cell range typed for the control.
        /// </summary>
        public event Func<string, bool> IsValidRanges;

        public WidgetComboPropertyDlg(Engine engine, HclMarker marker)
            : base(engine, "hcell_widget_combo_property_dlg.xml")
        {
            Marker = marker;
        }
    }
}
