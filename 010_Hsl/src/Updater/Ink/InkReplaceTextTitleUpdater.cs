/*
 * Fills an edit box with the ink replace-text title from the current frame's UI helper. Each guard
 * returns early and keeps the old text when the widget isn't an Edit or when no frame or helper
 * exists.
 */
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Ink
{
    class InkReplaceTextTitleUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Hnc.Controls.Widgets.Edit edit = widget as Hnc.Controls.Widgets.Edit;
            if (edit == null)
            {
                return;
            }


            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            HslUIHelper hslUIHelper = frame.GetUIHelper();
            if (hslUIHelper == null)
            {
                return;
            }


            // The title is copied exactly as returned, with no check for null or empty.
            string title = hslUIHelper.GetInkReplaceTextTitle();
            edit.Text = title;
        }
    }
}
