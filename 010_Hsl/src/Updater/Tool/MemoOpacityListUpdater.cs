using HslAppModule;
using Hnc.Controls.Widgets;
using System.Windows;
using System.Windows.Controls;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 메모 투명도 리스트에 대한 Updater 입니다.
    /// </summary>
    internal class MemoOpacityListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// 독립 Form 폼에 추가된 DropDownList 의 선택 인덱스를 반환합니다.
        /// </summary>
        /// <param name="id">독립 Form 폼에 추가된 DropDownList 의 식별자</param>
        /// <returns>독립 Form 폼에 추가된 DropDownList 의 선택 인덱스</returns>
        protected override int OnGetSelectedIndex(string id)
        {
            // When the frame or UI helper is missing, -1 is returned, which means no item is
            // selected in the drop-down.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return -1;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return -1;
            }
            
            // The index is passed through unchanged, so the list entries must follow the helper's
            // alpha index order.
            return uiHelper.GetCommentBGAlphaIndex();
        }
    }
}
