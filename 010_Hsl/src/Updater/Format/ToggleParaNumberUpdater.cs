/*
 * Checkable updater for the paragraph-number toggle: once the base update has run, the button's
 * icon is flipped whenever the UI helper reports the selected text paragraph as right-to-left, and
 * left unchanged when there is no frame or helper.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using static Hsl.Define.HslDef;
using Hsl.Updater;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Format
{
    class ToggleParaNumberUpdater : HslCheckableUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            base.OnUpdate(widget, flag);

            Button button = widget as Button;
            if (button == null)
            {
                return;
            }

            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return;
            }

            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return;
            }

            button.IsFlip = _helper.IsTextParaRTL();
        }
    }
}
