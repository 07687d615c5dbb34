using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[43027]
    /// </summary>
    class SlideThemeDesignListUpdater : HslUpdater
    {
    }
}
