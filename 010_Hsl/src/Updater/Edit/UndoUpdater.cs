using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40100]
    /// 실행 취소
    /// </summary>
    class UndoUpdater : HslUpdater
    {
    }
}
