using Hslcomm.Color;
using Talretec.Office.Util;

namespace Hsl.Updater.Background
{
    class BackgroundPictureRecolorUpdater : HslUpdater
    {
    }
}
