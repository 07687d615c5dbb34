/*
 * Picks the property dialog that fits the widget type stored in the engine parameter set, then
 * lets the base actor pop it up. OnPopup reads item 16555 as an int and casts it to WIDGET_TYPE.
 * It then creates one of five dialogs: select, scroll, combo, list or text. The first four have
 * their IsValidRanges event wired to a private check that goes through DocProxy.
 */
using System;

namespace Hcl.Actor.Shape
{
    class FormWidgetPropertyDlgActor
        : HclDlgActor
    {
        protected override int OnPopup(HncParameterSetModule.HncParameterSet engineSet)
        {
            // Without item 16555, no dialog is created and 0 is returned, so the base popup never
            // runs.
            if (!engineSet.ItemExist(16555))
            {
                return 0;
            }

            int widget = engineSet.GetInt(16555);
            Define.HclDef.WIDGET_TYPE widgetType = (Define.HclDef.WIDGET_TYPE)widget;
            switch (widgetType)
            {
                case Define.HclDef.WIDGET_TYPE.WIDGET_CHECKBOX:
                case Define.HclDef.WIDGET_TYPE.WIDGET_RADIOBUTTON:
                    Dlg = new Hcl.Dialog.WidgetSelectPropertyDlg(HclDlgApp.ControlEngine, this.Marker);
                    (Dlg as Hcl.Dialog.WidgetSelectPropertyDlg).IsValidRanges += new Func<string, bool>(IsValidRanges);
                    break;
                case Define.HclDef.WIDGET_TYPE.WIDGET_SPINBUTTON:
                case Define.HclDef.WIDGET_TYPE.WIDGET_SCROLLBAR:
                    Dlg = new Hcl.Dialog.WidgetScrollPropertyDlg(HclDlgApp.ControlEngine, this.Marker);
                    (Dlg as Hcl.Dialog.WidgetScrollPropertyDlg).IsValidRanges += new Func<string, bool>(IsValidRanges);
                    break;
                case Define.HclDef.WIDGET_TYPE.WIDGET_COMBOBOX:
                    Dlg = new Hcl.Dialog.WidgetComboPropertyDlg(HclDlgApp.ControlEngine, this.Marker);
                    (Dlg as Hcl.Dialog.WidgetComboPropertyDlg).IsValidRanges += new Func<string, bool>(IsValidRanges);
                    break;
                case Define.HclDef.WIDGET_TYPE.WIDGET_LISTBOX:
                    Dlg = new Hcl.Dialog.WidgetListPropertyDlg(HclDlgApp.ControlEngine, this.Marker);
                    (Dlg as Hcl.Dialog.WidgetListPropertyDlg).IsValidRanges += new Func<string, bool>(IsValidRanges);
                    break;
                // Any other value falls back to the text property dialog, including a number that
                // the enum does not name. That dialog gets no range check.
                default:
                    Dlg = new Hcl.Dialog.WidgetTextPropertyDlg(HclDlgApp.ControlEngine, this.Marker);
                    break;
            }
            return base.OnPopup(engineSet);
        }

        /// <summary>
        /// The range text typed in any of the four dialogs is checked by DocProxy with the same
        /// fixed flags: true, false, true, true.
        /// </summary>
        private bool IsValidRanges(string range)
        {
            return base.DocProxy.IsValidRanges(range, true, false, true, true);
        }
    }
}
