/*
 * Advanced data-filter dialog. On init it binds a result-location selector, data range, condition
 * range, copy-destination range, option selector and unique checkbox to items of the parameter
 * set. Each widget is bound only if Find returns one of the expected type; a missing widget is
 * skipped. The copy-destination picker is enabled only while the location selector's index is 1.
 * This is kept true at init and on every Commanding from the selector. On OK the set goes to
 * OnDataAdvancedFilter, and the dialog closes only if that handler returns true.
 */
using Hcl.Widgets;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using System;

namespace Hcl.Dialog
{
    public class AdvancedDataFilterDlg : HclRangePickableDlg
    {
        /// <summary>
        /// None is -1, so IDC_Location is 0 through IDC_Unique at 5. These numbers are the item
        /// keys passed to Binder, so reordering them changes which set item each widget reads and
        /// writes.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_Location,
            IDC_DataRange,
            IDC_ConditionRange,
            IDC_CopyLocation,
            IDC_Option,
            IDC_Unique,
        }

        public enum SetId
        {
            Main = 0,
        }


        /// <summary>
        /// Receives the dialog's parameter set on OK. Returning false keeps the dialog open.
        /// </summary>
        public event Func<HncParameterSet, bool> OnDataAdvancedFilter;
        private ISelectEditable resultWidget;
        private PickRangePanel copyLocationWidget;

        public AdvancedDataFilterDlg(Engine engine) : base(engine, "hcell_advanced_data_filter_dlg.xml")
        {
        }

        /// <summary>
        /// Guards against a second Dispose, which becomes a no-op and does not call base.Dispose
        /// again.
        /// </summary>
        bool disposed = false;
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // Handlers are detached before resultWidget is cleared, because UnregisterEvent
                // needs that field to unsubscribe.
                UnregisterEvent();
                resultWidget = null;
                copyLocationWidget = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            // Assigning null drops every subscriber at once.
            OnDataAdvancedFilter = null;
            if (resultWidget != null)
                resultWidget.Commanding -= AdvancedDataFilterDlg_ResultWidget_Commonding;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            this.resultWidget = this.Find("IDC_Location", true) as ISelectEditable;
            if (this.resultWidget != null)
            {
                Binder.BindSelect(resultWidget, this.Set, (int)ItemId.IDC_Location, 5);
                resultWidget.Commanding += AdvancedDataFilterDlg_ResultWidget_Commonding;
            }
            PickRangePanel pickRangePanel1 = this.Find("IDC_DataRange", true) as PickRangePanel;
            if (pickRangePanel1 != null)
            {
                Binder.BindEdit((ITextEditable)pickRangePanel1, this.Set, (int)ItemId.IDC_DataRange, false);
                pickRangePanel1.SetOption((IDialog)this, 4);
            }
            PickRangePanel pickRangePanel2 = this.Find("IDC_ConditionRange", true) as PickRangePanel;
            if (pickRangePanel2 != null)
            {
                Binder.BindEdit((ITextEditable)pickRangePanel2, this.Set, (int)ItemId.IDC_ConditionRange, false);
                pickRangePanel2.SetOption((IDialog)this, 4);
            }
            this.copyLocationWidget = this.Find("IDC_CopyLocation", true) as PickRangePanel;
            if (this.copyLocationWidget != null)
            {
                Binder.BindEdit((ITextEditable)this.copyLocationWidget, this.Set, (int)ItemId.IDC_CopyLocation, false);
                this.copyLocationWidget.SetOption((IDialog)this, 4);
                // Starts disabled. The check at the end of init then syncs it with the selector's
                // current index.
                this.copyLocationWidget.IsEnabled = false;
            }
            ISelectEditable set1 = this.Find("IDC_Option", true) as ISelectEditable;
            if (set1 != null)
                Binder.BindSelect(set1, this.Set, (int)ItemId.IDC_Option, 5);
            ICheckable check = this.Find("IDC_Unique", true) as ICheckable;
            if (check != null)
                Binder.BindCheck(check, this.Set, (int)ItemId.IDC_Unique, false);

            // Runs last, once both widgets are found, so the initial enabled state follows the
            // selection. For example, index 1 enables the picker and index 0 leaves it disabled.
            if (resultWidget != null && copyLocationWidget != null)
                copyLocationWidget.IsEnabled = resultWidget.SelectedIndex == 1;
        }

        /// <summary>
        /// Subscribed only when resultWidget was found, so only copyLocationWidget needs a null
        /// check here.
        /// </summary>
        private void AdvancedDataFilterDlg_ResultWidget_Commonding(object sender, EventArgs e)
        {
            if (copyLocationWidget == null)
                return;
            copyLocationWidget.IsEnabled = resultWidget.SelectedIndex == 1;
        }

        protected override void OnOK()
        {
            // On false, base.OnOK is skipped and the dialog stays open with its entries intact.
            if(!OnDataAdvancedFilter(base.Set))
                return;
            base.OnOK();
        }
    }
}
