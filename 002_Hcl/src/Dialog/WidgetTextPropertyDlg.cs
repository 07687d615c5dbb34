using System;
using Hnc.Controls;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// Property dialog of a text form control.
    /// </summary>
    internal class WidgetTextPropertyDlg : HclParameterSetDlg
    {
        public WidgetTextPropertyDlg(Engine engine, HclMarker marker)
            : base(engine, "hcell_widget_text_property_dlg.xml")
        {
            Marker = marker;
        }
    }
}
