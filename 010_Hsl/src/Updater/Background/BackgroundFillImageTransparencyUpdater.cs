using Talretec.Controls.Widgets;
using TalretecParameterSetModule;

namespace Hsl.Updater.Background
{
    /// <summary>
    /// Adds nothing to HslUpdater.
    /// </summary>
    class BackgroundFillImageTransparencyUpdater : HslUpdater
    {

    }
}
