using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Tool
{
    /// <summary>
    /// 공용공간 파일열기 버튼에 대한 Updater 입니다.
    /// </summary>
    class NetfficeOpenUpdater : HslUpdater
    {
    }
}
