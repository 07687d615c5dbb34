/*
 * Fills color buttons and a color picker with current colors tied to the active color scheme.
 * HslColorButtonUpdater reads a ColorInfo from the app property named by the key given to its
 * constructor and attaches the COLOR_SCHEME_REF scheme before assigning it to the button.
 * BackgroundFillColorUpdater replaces that source with the background's solid brush, walking the
 * brush, color, simple color and color info sets, and records the brush as recent while its button
 * is visible. BackgroundFillColorListUpdater walks the same chain to supply the picker's color
 * through HslColorPickerUpdater.
 */
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using HslAppModule;
using Hsl.Define;
using Hsl.Updater.Background;
using static Hsl.Define.HslDef;
using Hsl.Updater;
using HncParameterSetModule;

namespace Hsl.Updater
{
    internal abstract class HslColorButtonUpdater : HslUpdater
    {
        /// <summary>
        /// App property key whose value is read as the button's color set on each update.
        /// </summary>
        private HslFrameProperty globalColorKey;
        public HslColorButtonUpdater(HslFrameProperty globalColorKey) 
        {
            this.globalColorKey = globalColorKey;
        }

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            ColorButton colorButton = null;

            if (widget is ColorButton)
            {
                colorButton = widget as ColorButton;
            }

            if (colorButton == null)
            {
                return;
            }
            ColorInfo colorInfo;
            // The property value is cast with as, so a value that is not an HncParameterSet
            // reaches ToColorInfo as null.
            var propValue = HslApp.Instance.AppProperty.GetProperty(globalColorKey);
            var colorSet = propValue as HncParameterSetModule.HncParameterSet;
            colorInfo = ParameterSetUtil.ToColorInfo(colorSet);
            HncParameterSetModule.HncParameterSet backgroudColor = uiHelper.GetParameterSet(ParameterType.COLOR_SCHEME_REF);
            if (backgroudColor != null)
            {
                ColorScheme backgroundColor2 = ParameterSetUtil.ToColorScheme(backgroudColor);
                // The scheme is attached only when a ColorInfo was produced, but the scheme set is
                // disposed in both cases.
                if (colorInfo != null)
                {
                    colorInfo.ColorSchemeRef = backgroundColor2;
                }
                backgroudColor.Dispose() ;
            }
            colorButton.ColorInfo = colorInfo;
        }
    }
}


namespace Hsl.Updater.Background
{
    internal class BackgroundFillColorUpdater : HslColorButtonUpdater
    {
        /// <summary>
        /// Passes HSL_PROPERTY_NONE because the OnUpdate override below reads the solid brush and
        /// never uses the stored key.
        /// </summary>
        public BackgroundFillColorUpdater():base(HslFrameProperty.HSL_PROPERTY_NONE)
        {
        }
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            ColorButton backgroundColorButton = null;

            if (widget is ColorButton)
            {
                backgroundColorButton = widget as ColorButton;
            }

            if (backgroundColorButton == null)
            {
                return;
            }
            // Each level of the SOLID_BRUSH set is checked in turn, and a missing level leaves the
            // button's color unchanged.
            HncParameterSetModule.HncParameterSet paraSetBgColor = uiHelper.GetParameterSet(ParameterType.SOLID_BRUSH);
            if (paraSetBgColor == null)
            {
                return;
            }
            HncParameterSetModule.HncParameterSet paraSetSimpleColor = paraSetBgColor.GetItemSet((int)SolidBrushParameterItemType.ITEM_TYPE_COLOR);
            if (paraSetSimpleColor == null)
            {
                return;
            }
            if (!paraSetSimpleColor.ItemExist((int)HslColorType.TYPE_SIMPLE_COLOR))
            {
                return;
            }
            HncParameterSetModule.HncParameterSet paraSimpleColor = paraSetSimpleColor.GetItemSet((int)HslColorType.TYPE_SIMPLE_COLOR);
            if (paraSimpleColor == null)
            {
                return;
            }
            if (!paraSimpleColor.ItemExist((int)HslColorType.COLOR_INFO))
            {
                return;
            }
            HncParameterSetModule.HncParameterSet paraColorInfoBgColor = paraSimpleColor.GetItemSet((int)HslColorType.COLOR_INFO);
            if (paraColorInfoBgColor == null)
            {
                return;
            }

            ColorInfo colorInfo = ParameterSetUtil.ToColorInfo(paraColorInfoBgColor);
            HncParameterSetModule.HncParameterSet backgroudColor = uiHelper.GetParameterSet(ParameterType.COLOR_SCHEME_REF);
            if (backgroudColor != null)
            {
                ColorScheme backgroundColor2 = ParameterSetUtil.ToColorScheme(backgroudColor);
                if (colorInfo != null)
                {
                    colorInfo.ColorSchemeRef = backgroundColor2;
                }
                backgroudColor.Dispose() ;
            }
            backgroundColorButton.ColorInfo = colorInfo;
            // The recent-brush list is updated only while the button is Visible, passing the color
            // sub-set rather than the whole brush set.
            if (backgroundColorButton.Visibility == Visibility.Visible)
            {
                uiHelper.SetRecentBrush(paraSetSimpleColor, false);
            }
            
            paraSetBgColor.Dispose();
        }
    }
}


namespace Hsl.Updater.Background
{
    /// <summary>
    /// Supplies the background's solid-brush color to a color picker; SOLID_BRUSH is handed to the
    /// base constructor.
    /// </summary>
    internal class BackgroundFillColorListUpdater : HslColorPickerUpdater
    {
        public BackgroundFillColorListUpdater():base(ParameterType.SOLID_BRUSH)
        {
        }

        /// <summary>
        /// Walks the same SOLID_BRUSH, color, simple color and color info chain as
        /// BackgroundFillColorUpdater and returns null at the first missing level.
        /// </summary>
        protected override ColorInfo OnGetColorInfo()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet paraSetBgColor = uiHelper.GetParameterSet(ParameterType.SOLID_BRUSH);
            if (paraSetBgColor == null)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet paraSetSimpleColor = paraSetBgColor.GetItemSet((int)SolidBrushParameterItemType.ITEM_TYPE_COLOR);
            if (paraSetSimpleColor == null)
            {
                return null;
            }

            if (!paraSetSimpleColor.ItemExist((int)HslColorType.TYPE_SIMPLE_COLOR))
            {
                return null;
            }
            HncParameterSetModule.HncParameterSet paraSimpleColor = paraSetSimpleColor.GetItemSet((int)HslColorType.TYPE_SIMPLE_COLOR);
            if (paraSimpleColor == null)
            {
                return null;
            }

            if (!paraSimpleColor.ItemExist((int)HslColorType.COLOR_INFO))
            {
                return null;
            }
            HncParameterSetModule.HncParameterSet paraColorInfoBgColor = paraSimpleColor.GetItemSet((int)HslColorType.COLOR_INFO);
            if (paraColorInfoBgColor == null)
            {
                return null;
            }
            ColorInfo colorInfo = null;
            if (paraColorInfoBgColor != null)
            {
                colorInfo = ParameterSetUtil.ToColorInfo(paraColorInfoBgColor);
            }
            paraSetBgColor.Dispose();
            return colorInfo;
        }
    }
}
