using System.Text;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using HincOffice = Hnc.Office.Util;
using HslAppModule;

using HncOfficeModule;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 공용공간에 저장하기 버튼에 대한 업데이터입니다.
    /// </summary>
    internal class SaveNetfficeDlgUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// 해당 위젯의 보이기 유무를 반환합니다.
        /// </summary>
        /// <returns>보이기 유무</returns>
        public bool IsVisible(Widget widget)
        {
            // Visibility depends only on the NetfficeUtil check against the framework options.
            if (!HincOffice.NetfficeUtil.IsVisibleDramezaSpace(widget.Engine.Framework))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 버튼의 보이기 상태를 결정합니다.
        /// </summary>
        /// <param name="widget">Updater Widget</param>
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            if (!IsVisible(widget))
            {
                widget.Visibility = BaseDef.Visibility.Collapsed;
            }
            else
            {
                widget.Visibility = BaseDef.Visibility.Visible;
            }
        }


        /// <summary>
        /// 버튼의 캡션을 결정합니다.
        /// </summary>
        /// <param name="widget">Updater Widget</param>
        /// <param name="flag">업데이트 구분 방법</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            // Only Button widgets get a caption; any other widget type is left unchanged.
            Button button = widget as Button;
            if (button == null)
            {
                return;
            }

            // The default caption is used unless the custom storage variant is active, in which
            // case the EDU string replaces it.
            string captionID = "IDS_SaveNetfficeDlg";

            // A new proxy is created on every update, so the custom check is re-evaluated each
            // time.
            NetfficeUtilProxy NetProxy = new NetfficeUtilProxy();
            if (NetProxy.IsCustomNetffice())
            {
                captionID = "IDS_SAVE_AS_NETFFICE_EDU";
            }

            // 캡션을 설정한다.
            if (!string.IsNullOrEmpty(captionID))
            {
                // The string is looked up by ID on every update, so the caption follows the
                // current custom state.
                button.Caption = HslApp.ControlEngine.StringManager.GetString(captionID, false);
            }
        }

    }
}
