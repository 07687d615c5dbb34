using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40102]
    /// 다시 실행
    /// </summary>
    class RedoUpdater : HslUpdater
    {
    }
}
