/*
 * Sets the visibility for this dialog command after the base pass: Visibility.Hide when the
 * framework has the "TFOffice" option, and Visibility.False otherwise.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[41502]
    /// 한자변환 대화상자 호출
    /// </summary>
    class ConvertHanjaDlgUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);
            if (widget.Engine.Framework.IsOption("TFOffice"))
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Hide;
                return;
            }

            // The assignment here replaces whatever base.OnVisible set.
            widget.Visibility = Hnc.Controls.AttrType.Visibility.False;
        }
    }
}
