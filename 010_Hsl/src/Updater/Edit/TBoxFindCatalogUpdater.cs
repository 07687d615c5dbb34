using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30705]
    /// 목록 찾기 DLG Call
    /// </summary>
    class TBoxFindCatalogUpdater : HslUpdater
    {
    }
}
