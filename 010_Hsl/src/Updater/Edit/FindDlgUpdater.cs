using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40008]
    /// 찾기 리본메뉴나 대화상자 호출
    /// </summary>
    class FindDlgUpdater : HslUpdater
    {
    }
}
