/*
 * Gives the foreground color picker of the background hatch panel its current color. The color is
 * read from the background brush set down to the hatch fill's foreground color. The base is
 * constructed with the color scheme parameter type rather than the background type.
 */
using Hsl.Updater;
using HslAppModule;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hnc.Office.Util;

namespace Hsl.Updater.Background
{
    class BackgroundHatchForegroundColorListUpdater : HslColorPickerUpdater
    {
        public BackgroundHatchForegroundColorListUpdater()
            : base(HslAppModule.ParameterType.ePT_ColorScheme)
        {
        }

        /// <summary>
        /// Returns null when the frame, the helper or any set along the path is missing. The path
        /// is background brush set, item 40962, item 40965, then item 40962. Only the final
        /// foreground set is disposed after it is converted.
        /// </summary>
        protected override ColorInfo OnGetColorInfo()
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return null;
            }

            HslUIHelper helper = hslFrame.GetUIHelper();
            if (helper == null)
            {
                return null;
            }

            ColorInfo colorInfo = null;
            HncParameterSet backgroundBrushSet = helper.GetBackgroundBrushSet();
            if (backgroundBrushSet == null)
            {
                return colorInfo;
            }

            HncParameterSet gslFillSet = backgroundBrushSet.GetItemSet(40962);
            if (gslFillSet == null)
            {
                return colorInfo;
            }

            HncParameterSet hatbxFillSet = gslFillSet.GetItemSet(40965);
            if (hatbxFillSet == null)
            {
                return colorInfo;
            }

            HncParameterSet foregroundBasicFillSet = hatbxFillSet.GetItemSet(40962);
            if (foregroundBasicFillSet == null)
            {
                return colorInfo;
            }

            if (foregroundBasicFillSet != null)
            {
                colorInfo = foregroundBasicFillSet.ToColorInfo();
                foregroundBasicFillSet.Dispose();
            }

            return colorInfo;
        }
    }
}
