/*
 * Base updater that refreshes a ColorPicker from the current frame. OnUpdate lets a subclass
 * adjust the picker through OnSetColorButton and loads the app's recent colors. It reloads the
 * color scheme and default palette only when the frame reports a scheme change, and finally sets
 * the current color from OnGetColorInfo. OnGetColorInfo reads the parameter set for the
 * parameterType given to the constructor, so each subclass only chooses which stored color it
 * shows.
 */
using System;
using Hnc.Office;
using Hnc.Office.Util;
using Hnc.Controls.Widgets;
using Hsl.Define;
using Hsl.Util;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater
{
    abstract class HslColorPickerUpdater : HslUpdater
    {
        /// <summary>
        /// Set once by the constructor, this selects the parameter set that OnGetColorInfo reads.
        /// </summary>
        protected ParameterType parameterType;

        public HslColorPickerUpdater(ParameterType parameterType)
        {
            this.parameterType = parameterType;
        }

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return;
            ColorPicker colorPicker = widget as ColorPicker;
            if (colorPicker == null)
                return;

            // The base hook is empty, and subclasses can use it to adjust the picker before its
            // colors are loaded.
            OnSetColorButton(colorPicker);
            colorPicker.RecentColors = HslApp.RecentManager.GetColors(HslApp.PathManager.AppName, null);

            // The picker's current scheme is converted to a parameter set and passed to
            // IsChangedColorScheme. The scheme and palette are rebuilt only when it returns true,
            // and a null schemeSet leaves both as they were.
            if (frame.IsChangedColorScheme(ParameterSetUtil.ToColorSchemeParameterSet(colorPicker.ColorScheme)))
            {
                HncParameterSet schemeSet = uiHelper.GetParameterSet(ParameterType.COLOR_SCHEME, -1, -1);
                if (schemeSet != null)
                {
                    ColorScheme colorScheme = ParameterSetUtil.ToColorScheme(schemeSet);
                    colorPicker.ColorScheme = colorScheme;
                    // The default palette lists ten scheme slots in a fixed order: Light1, Dark1,
                    // Light2, Dark2, then Accent1 to Accent6.
                    ColorInfo[] paletteColors = new ColorInfo[]
                    {
                        new ColorInfo(ColorSchemeStyle.Light1, null, null, null),
                        new ColorInfo(ColorSchemeStyle.Dark1, null, null, null),
                        new ColorInfo(ColorSchemeStyle.Light2, null, null, null),
                        new ColorInfo(ColorSchemeStyle.Dark2, null, null, null),
                        new ColorInfo(ColorSchemeStyle.Accent1, null, null, null),
                        new ColorInfo(ColorSchemeStyle.Accent2, null, null, null),
                        new ColorInfo(ColorSchemeStyle.Accent3, null, null, null),
                        new ColorInfo(ColorSchemeStyle.Accent4, null, null, null),
                        new ColorInfo(ColorSchemeStyle.Accent5, null, null, null),
                        new ColorInfo(ColorSchemeStyle.Accent6, null, null, null)
                    };
                    colorPicker.SetDefaultPaletteColors(paletteColors, null);
                    // Disposed after its values have been converted and applied to the picker.
                    schemeSet.Dispose();
                }
            }

            ColorInfo colorInfo = OnGetColorInfo();
            if (colorInfo != null)
            {
                // Only scheme-type colors pass through the helper's ColorMapping, which may
                // translate the stored slot; other color types keep their value.
                if (colorInfo.Type == ColorInfoType.Scheme)
                {
                    colorInfo.ColorSchemeStyle = (ColorSchemeStyle)uiHelper.ColorMapping((int)colorInfo.ColorSchemeStyle);
                }
                // The color is linked to the picker's scheme, which may have been replaced just
                // above, so it refers to the current scheme.
                colorInfo.ColorSchemeRef = colorPicker.ColorScheme;
            }
            // A null result from OnGetColorInfo is still assigned to CurrentColor.
            colorPicker.CurrentColor = colorInfo;
        }

        /// <summary>
        /// Returns null when there is no frame, no UI helper or no parameter set for parameterType.
        /// Otherwise it converts the set to a ColorInfo and disposes the set.
        /// </summary>
        protected virtual ColorInfo OnGetColorInfo()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return null;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return null;

            ColorInfo colorInfo = null;
            HncParameterSet colorSet = uiHelper.GetParameterSet(parameterType, -1, -1);
            if (colorSet != null)
            {
                colorInfo = ParameterSetUtil.ToColorInfo(colorSet);
                colorSet.Dispose();
            }
            return colorInfo;
        }

        /// <summary>
        /// This hook is empty; override it to customize the picker before the recent colors, scheme
        /// and current color are set.
        /// </summary>
        protected virtual void OnSetColorButton(ColorPicker colorPicker)
        {
        }
    }
}
