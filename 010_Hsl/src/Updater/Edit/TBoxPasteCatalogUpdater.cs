using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30704]
    /// 목록에 붙여넣기 DLG Call
    /// </summary>
    class TBoxPasteCatalogUpdater : HslUpdater
    {
    }
}
