using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40070]
    /// 기본텍스트 추가
    /// </summary>
    class AddTextUpdater : HslUpdater
    {

    }
}
