using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Insert
{
    /// <summary>
    /// 텍스트 추출 다이얼로그에 대한 Updater 입니다.
    /// </summary>
    internal class ImportCharactersFromPictureDlgUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <param name="widget">위젯</param>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            // The option is checked by the literal string "TFOffice" rather than OptionDef.
            if ( HslApp.Framework.IsOption("TFOffice"))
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
			// The base OnVisible is not called here, so only this method sets the visibility.
			if ( !IsVisible( widget ) )
            {
                widget.Visibility = BaseDef.Visibility.Collapsed;
                // The shared separator is only ever collapsed here; when the widget becomes
                // visible again, the separator is not restored by this method.
                Widget seperator = widget.Parent.Find("IDC_SeperatorImportCharactersFromPictureDlg", true) as Widget;
                if (seperator != null)
                {
                    seperator.Visibility = BaseDef.Visibility.Collapsed;
                }
            }
            else
            {
                widget.Visibility = BaseDef.Visibility.Visible;
            }
        }
    }
}
