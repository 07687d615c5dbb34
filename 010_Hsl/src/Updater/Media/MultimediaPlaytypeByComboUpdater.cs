/*
 * Maps media auto-play to a two-entry combo index: 0 when IsMediaAutoPlay is true, 1 when it is
 * false, and 0 as well when there is no frame or UI helper, unlike the -1 returned by the other
 * combo updaters here.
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
    class MultimediaPlaytypeByComboUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return 0;
            }

            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return 0;
            }

            if (_helper.IsMediaAutoPlay())
            {
                return 0;
            }

            return 1;
        }
    }
}
