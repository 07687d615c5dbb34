using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40006]
    /// 서식 복사
    /// </summary>
    class CopyPropertyDlgUpdater : HslUpdater
    {
    }
}
