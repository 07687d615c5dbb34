using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[41033]
    /// 모든 슬라이드에 적용
    /// </summary>
    class InsertAllSlideThemeDesignUpdater : HslUpdater
    {
    }
}
