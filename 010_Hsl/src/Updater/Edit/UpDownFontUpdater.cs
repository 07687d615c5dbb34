using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[50123]
    /// 글꼴 위첨자 (기존 ctrl+shift+;)
    /// </summary>
    class UpDownFontUpdater : HslUpdater
    {

    }
}
