using HslAppModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.AttrType;
using Hnc.Controls.Manager;

namespace Hsl.Updater.Tool
{
    /// <summary>
    ///  텍스트 번역 버튼에 대한 Updater 입니다.
    /// </summary>
    internal class TranslateTextUpdater : HslUpdater
    {
        /// <summary>
        /// 버튼의 사용가능 유무를 결정합니다.
        /// </summary>
        /// <returns>버튼 사용 가능 유무</returns>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // View style 7 always disables text translation, whatever the current selection.
            if (frame.FrameProxy.GetActiveViewStyle() == 7)
            {
                return false;
            }

            // 텍스트가 선택 되었을 때만 활성화 상태
            HslMarker marker = frame.GetMarker();
            if (marker == null)
            {
                return false;
            }

            // An existing marker is not enough; the selection must be text, so a selected shape
            // without a text selection leaves the button disabled.
            if (marker.IsSelectionText() == false)
            {
                return false;
            }

            return true;
        }
    }
}
