using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[51014]
    /// 스타일 붙여넣기
    /// </summary>
    class PasteShapeStyleUpdater : HslUpdater
    {

    }
}
