using Talretec.Controls.Widgets;

namespace Hsl.Updater.Background
{
    /// <summary>
    /// Adds nothing to HslUpdater.
    /// </summary>
    class BackgroundFillPictureDlgUpdater : HslUpdater
    {
    }
}
