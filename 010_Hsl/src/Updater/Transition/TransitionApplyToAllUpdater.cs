using Hnc.Controls.Widgets;

namespace Hsl.Updater.Transition
{
    /// <summary>
    /// CommandId[41034] 
    /// 선택한 슬라이드마다 이 기본 화면 설정을 사용.
    /// </summary>
    class TransitionApplyToAllUpdater : HslUpdater
    {
    }
}
