/*
 * Shows the clipart dialog command unless both the LightSize and TFOffice options are set. A
 * PrivateLabel option equal to 2 is checked afterwards and forces the command visible regardless.
 */
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Insert
{
    class InsertClipartDlgUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            widget.Visibility = (widget.Engine.Framework.IsOption("LightSize") && widget.Engine.Framework.IsOption("TFOffice"))
                ? Visibility.Collapsed : Visibility.Visible;

            if (widget.Engine.Framework.IsOption("PrivateLabel")
                && widget.Engine.Framework.GetOption("PrivateLabel") == 2)
            {
                widget.Visibility = Visibility.Visible;
            }
        }
    }
}
