using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40206]
    /// 이미지 형식으로 붙여넣기
    /// </summary>
    class PasteImageUpdater : HslUpdater
    {
        
    }
}
