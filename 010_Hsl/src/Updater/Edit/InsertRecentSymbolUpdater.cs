using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[26703]
    /// 최근에 사용한 기호 입력
    /// </summary>
    class InsertRecentSymbolUpdater : HslUpdater
    {
    }
}
