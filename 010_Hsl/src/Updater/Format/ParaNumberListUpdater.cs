/*
 * Selects the entry of a paragraph-number drop-down list by asking the current frame's UI helper
 * for the list index tied to this updater's ActionId; the id argument plays no part, and -1 is
 * returned when no frame or helper exists.
 */
using System.Windows;
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using static Hsl.Define.HslDef;
using Hsl.Updater;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Updater.Format
{
    class ParaNumberListUpdater : HslSelectEditableUpdater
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
            return _helper.GetBulletListIndex(this.ActionId);
        }
    }
}
