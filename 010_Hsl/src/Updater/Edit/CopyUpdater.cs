using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40001]
    /// 선택한 클립보드를 복사.
    /// </summary>
    class CopyUpdater : HslUpdater
    {

    }
}
