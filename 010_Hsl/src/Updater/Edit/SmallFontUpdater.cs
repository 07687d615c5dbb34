using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[50103]
    /// 글꼴 축소 전환 기능 지원
    /// </summary>
    class SmallFontUpdater : HslUpdater
    {

    }
}
