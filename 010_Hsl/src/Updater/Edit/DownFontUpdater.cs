using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[50102]
    /// 글꼴 크기 축소
    /// </summary>
    class DownFontUpdater : HslUpdater
    {
    }
}
