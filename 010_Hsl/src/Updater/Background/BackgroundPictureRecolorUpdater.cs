using Hnc.Office.Util;

namespace Hsl.Updater.Background
{
    class BackgroundPictureRecolorUpdater : HslUpdater
    {
    }
}
