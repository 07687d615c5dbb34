using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[50120]
    /// 글꼴 아래첨자(기존 ctrl+;)
    /// </summary>
    class NormalFontUpdater : HslUpdater
    {

    }
}
