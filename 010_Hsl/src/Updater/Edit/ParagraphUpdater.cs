using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30692]
    /// 문단
    /// </summary>
    class ParagraphUpdater : HslUpdater
    {

    }
}
