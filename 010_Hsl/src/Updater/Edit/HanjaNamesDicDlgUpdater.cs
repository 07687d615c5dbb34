/*
 * Sets this dialog command's visibility after the base pass: Visibility.Hide under the "TFOffice"
 * framework option, and Visibility.False otherwise.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[77106]
    /// 한글이름 한자 입력 대화상자 호출
    /// </summary>
    class HanjaNamesDicDlgUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);
            if (widget.Engine.Framework.IsOption("TFOffice"))
            {
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Hide;
                return;
            }

            // This replaces any visibility that base.OnVisible assigned.
            widget.Visibility = Hnc.Controls.AttrType.Visibility.False;
        }
    }
}
