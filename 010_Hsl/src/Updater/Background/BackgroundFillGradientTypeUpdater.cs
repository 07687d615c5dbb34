/*
 * Checks the gradient-type button that matches the slide background's current gradient style. It
 * points the shared gradient-type logic at the background parameters and adds a title style
 * button.
 */
using Hsl.Updater.Shape;

namespace Hsl.Updater.Background
{
    class BackgroundFillGradientTypeUpdater : GradientTypeUpdater
    {
        /// <summary>
        /// Sets the inherited fields for a background fill rather than a pen.
        /// </summary>
        public BackgroundFillGradientTypeUpdater()
        {
            IsPen = false;
            type = HslAppModule.ParameterType.ePT_BackgroundFunc;
        }

        /// <summary>
        /// Returns -1 when there is no current frame or UI helper.
        /// </summary>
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

        /// <summary>
        /// Maps the extra IDC_Gradient_Title id to the title style; all other ids fall back to the
        /// base table.
        /// </summary>
        protected override int GetButtonStyle(string id)
        {
            if (id == "IDC_Gradient_Title")
            {
                return (int)HslAppModule.BrushGradationType.brushGradationTitle;
            }

            return base.GetButtonStyle(id);
        }
    }
}
