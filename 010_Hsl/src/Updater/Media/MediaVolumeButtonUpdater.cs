using Hnc.Controls.Widgets;

namespace Hsl.Updater.Media
{
    /// <summary>
    /// 미디어 볼륨 버튼에 대한 Updater 입니다.
    /// </summary>
    internal class MediaVolumeButtonUpdater : HslUpdater
    {        
        /// <summary>
        /// 버튼의 활성화 여부를 결정합니다.
        /// </summary>
        /// <returns>활성화 여부</returns>
        protected override bool OnIsEnabled()
        {
            // 부모 클래스 활성화 여부 검사
            if (!base.OnIsEnabled())
            {
                // Base conditions are checked first so that none of the frame-specific checks
                // below can re-enable a button the base has disabled.
                return false;
            }

            // 프레임 얻기
            HslFrame frame = HslApp.Instance.Current;
            // With no current frame there is no selection to inspect, so the button stays
            // disabled.
            if (frame == null)
            {
                return false;
            }

            // Flash 객체 또는 웹 비디오 선택 시에는 비활성화
            if (HslAppModule.HslEnableUtilHelper.IsFlashSelected(frame.FrameProxy) ||
                HslAppModule.HslEnableUtilHelper.IsWebVideoSelected(frame.FrameProxy))
            {
                // Flash objects and web videos are both excluded from the volume button, even
                // though they are media selections.
                return false;
            }


            // Any other selection, including no media at all, leaves the button enabled here.
            return true;
        }

        /// <summary>
        /// DRM 액션명을 반환합니다.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            // This name must match the action name used by the DRM check in the base class;
            // renaming it changes which permission applies.
            return "MediaVolumeButton";
        }        
    }
}
