using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40024]
    /// 전체 펼치기
    /// </summary>
    class OutlineAllExpendUpdater : HslUpdater
    {

    }
}
