using Hnc.Controls.Widgets;
namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40110]
    /// 서식 복사 기능토글
    /// </summary>
    class CopyPropertyUpdater : HslCheckableUpdater
    {
    }
}
