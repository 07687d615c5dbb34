using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40010]
    /// 바꾸기 리본메뉴나 대화상자 호출
    /// </summary>
    class FindReplaceDlgUpdater : HslUpdater
    {
    }
}
