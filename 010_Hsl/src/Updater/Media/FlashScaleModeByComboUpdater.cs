/*
 * Selects the combo entry from the UI helper's GetFlashScaleMode value, returning -1 when no
 * current frame or UI helper exists, so the index is taken unchanged from the helper.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;

using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;
using static Hsl.Define.HslDef;
using Hnc.Controls.AttrType;
using Hnc.Office.Dlg;


namespace Hsl.Updater.Media
{
    class FlashScaleModeByComboUpdater : HslSelectEditableUpdater
    {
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

            return _helper.GetFlashScaleMode();
        }
    }
}
