/*
 * Updater adding nothing to HslUpdater; the constructor does no work.
 */
using HslAppModule;
using Hnc.Controls;

namespace Hsl.Updater.View
{
    class PreviewZoomOutShotcutUpdater : HslUpdater
    {
        public PreviewZoomOutShotcutUpdater()
        {
        }
    }

}
