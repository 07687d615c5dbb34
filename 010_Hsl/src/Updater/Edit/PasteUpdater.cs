using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40003]
    /// 선택한 클립보드를 붙여넣기.
    /// </summary>
    class PasteUpdater : HslUpdater
    {
        
    }
}
