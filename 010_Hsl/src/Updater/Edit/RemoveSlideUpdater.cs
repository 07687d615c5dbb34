using Hnc.Controls.Widgets;
namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[43014]
    /// 슬라이드 지우기
    /// </summary>
    class RemoveSlideUpdater : HslUpdater
    {
    }
}
