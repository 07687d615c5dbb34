using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[30625]
    /// 뒤로 지우기
    /// </summary>
    class DeleteNextUpdater : HslUpdater
    {
    }
}
