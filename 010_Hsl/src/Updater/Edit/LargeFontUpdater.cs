using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[50110]
    /// 글꼴 확대 전환 기능 지원
    /// </summary>
    class LargeFontUpdater : HslUpdater
    {

    }
}
