using System.Windows;

using Talretec.Controls;
using Talretec.Controls.AttrType;
using Talretec.Controls.Widgets;
using Talretec.Controls.Widgets.Ribbon;
using Talretec.Controls.Core;
using HParameterSetModule;
using Talretec.Controls.Graphics.Themes;
using Talretec.Controls.Structs;

using HslAppModule;
using TalretecParameterSetModule;
using TalretecKernelApi32;

namespace Hsl.Updater.Ink
{
    /// <summary>
    /// Fills the message edit of the ink replace-text prompt from the UI helper of the current
    /// frame.
    /// </summary>
    class InkReplaceTextMessageUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Edit edit = widget as Edit;
            if (edit == null)
            {
                return;
            }


            // With no current frame or UI helper, the edit keeps whatever text it already had.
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


            string text = hslUIHelper.GetInkReplaceTextContent();
            edit.Text = text;
        }
    }
}
