using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40021]
    /// 전체 숨김
    /// </summary>
    class OutlineAllFoldUpdater : HslUpdater
    {

    }
}
