using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[51013]
    /// 스타일 복사
    /// </summary>
    class CopyShapeStyleUpdater : HslUpdater
    {

    }
}
