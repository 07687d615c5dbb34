using HslAppModule;
using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace Hsl.Updater.Insert
{
    /// <summary>
    /// 텍스트 추출 버튼에 대한 Updater 입니다.
    /// </summary>
    internal class ImportCharactersFromPictureUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <param name="widget">위젯</param>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            // The option is checked by the literal string "TFOffice" rather than OptionDef.
            if (HslApp.Framework.IsOption("TFOffice"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 버튼의 보이기 상태를 결정합니다.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            // The base OnVisible is not called; this updater and the dialog updater both collapse
            // the same separator.
            if (!IsVisible(widget))
            {
                widget.Visibility = BaseDef.Visibility.Collapsed;
                Widget sepertor = widget.Parent.Find("IDC_SeperatorImportCharactersFromPictureDlg", true) as Widget;
                if (sepertor != null)
                {
                    sepertor.Visibility = BaseDef.Visibility.Collapsed;
                } 
            }
            else
            {
                widget.Visibility = BaseDef.Visibility.Visible;
            }
        }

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

            // Enabled only when exactly one picture is selected, as decided by
            // HslEnableUtilHelper.
            return HslEnableUtilHelper.IsOnePictureSelected(frame.FrameProxy);
        }
    }
}
