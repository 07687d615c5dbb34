using Hnc.Controls.Widgets;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 공용공간 다른 이름으로 저장 버튼에 대한 Updater 입니다.
    /// </summary>
    class NetfficeSaveAsUpdater : HslUpdater
    {
    }
}
