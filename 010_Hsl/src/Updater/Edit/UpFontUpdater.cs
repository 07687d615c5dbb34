using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[50101]
    /// 글꼴 크기 확대
    /// </summary>
    class UpFontUpdater : HslUpdater
    {

    }
}
