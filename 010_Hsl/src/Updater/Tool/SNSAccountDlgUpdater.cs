/*
 * Updater that collapses its widget under the "LightSize" framework option and shows it otherwise.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl.Updater.Tool
{
    class SNSAccountDlgUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            // Setting this after base.OnVisible makes it the final visibility.
            widget.Visibility = widget.Engine.Framework.IsOption("LightSize") ? AttrType.Visibility.Collapsed : AttrType.Visibility.Visible;
        }
    }

}
