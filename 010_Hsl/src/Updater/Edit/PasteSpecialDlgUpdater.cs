using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40004]
    /// 선택별 붙여넣기 대화상자를 호출
    /// </summary>
    class PasteSpecialDlgUpdater : HslUpdater
    {
        
    }
}
