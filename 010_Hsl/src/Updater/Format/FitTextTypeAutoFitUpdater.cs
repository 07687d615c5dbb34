/*
 * Drives a selectable auto-fit control: it is enabled only when IsEnableSelectTable finds no table
 * in the selection, and its selected index is the UI helper's GetTextBoxAutoFit value, or -1 when
 * no frame or helper is available.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;

namespace Hsl.Updater.Format
{
    class FitTextTypeAutoFitUpdater : HslSelectEditableUpdater
    {
        protected override bool OnIsEnabled()
        {
            return IsEnableSelectObject.IsEnableSelectTable();
        }

        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return -1;
            }

            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return -1;
            }

            return _helper.GetTextBoxAutoFit();
        }
    }
}
