using Hnc.Controls.Widgets;
namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40002]
    /// 선택한 클립보드를 잘라냄.
    /// </summary>
    class CutUpdater : HslUpdater
    {

    }
}
