/*
 * Enables the gradation list button for the slide background. It feeds the background's gradient
 * style, read through the UI helper, into the shared range check that decides whether the button
 * is enabled.
 */
using Hsl.Updater.Shape;

namespace Hsl.Updater.Background
{
    class BackgroundGradationListButtonUpdater : GradationListButtonUpdater
    {
        public BackgroundGradationListButtonUpdater()
        {
            IsPen = false;
            type = HslAppModule.ParameterType.ePT_BackgroundFunc;
        }

        protected override int GetStyle()
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return -1;
            }

            HslAppModule.HslUIHelper helper = hslFrame.GetUIHelper();
            if (helper == null)
            {
                return -1;
            }

            return helper.GetBackgroundGradientStyle();
        }
    }
}
