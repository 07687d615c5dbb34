using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40005]
    /// 모두 선택
    /// </summary>
    class SelectAllUpdater : HslUpdater
    {
    }
}
