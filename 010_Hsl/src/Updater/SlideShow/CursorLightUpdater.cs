/*
 * Checkable updater whose only change to HslCheckableUpdater is that OnIsCheckLayout always
 * returns false.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.SlideShow
{
    class CursorLightUpdater : HslCheckableUpdater
    {
        protected override bool OnIsCheckLayout()
        {
            return false;
        }
    }

}
