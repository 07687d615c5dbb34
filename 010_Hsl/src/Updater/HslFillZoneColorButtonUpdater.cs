/*
 * Shared base for color-button updaters that show the current color of one parameter type, which
 * each subclass fixes through the constructor. On each update it reads that parameter set from the
 * current frame's UI helper and converts it to a ColorInfo. When no set comes back, it falls back
 * to the Accent1 scheme color. It then attaches the document's scheme colors and assigns the
 * result to the ColorButton. If a brush set is available and the widget is shown, that brush set
 * is also handed to SetRecentBrush.
 */
using HncOfficeModule;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
namespace Hsl.Updater
{
    internal abstract class HslFillZoneColorButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Chosen by the subclass constructor and returned by GetParameterType, which a subclass
        /// may override instead.
        /// </summary>
        HslAppModule.ParameterType parameterType;

        public HslFillZoneColorButtonUpdater(HslAppModule.ParameterType parameterType) : base()
        {
            this.parameterType = parameterType;
        }

        protected virtual HslAppModule.ParameterType GetParameterType()
        {
            return parameterType;
        }

        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget is null)
                return;
            var frm = HslApp.Instance.Current;
            if (frm is null)
                return;
            var ui = frm.GetUIHelper();
            if (ui is null)
                return;
            var button = widget as ColorButton;
            if (button is null)
                return;
            ColorInfo ci = null;
            // Each parameter set is disposed as soon as it has been converted, so no set outlives
            // this call.
            var parameterSet = ui.GetParameterSet(GetParameterType(), -1, -1);
            if (parameterSet is not null)
            {
                ci = ParameterSetUtil.ToColorInfo(parameterSet);
                parameterSet.Dispose();
                parameterSet = null;
            }
            else
                ci = new ColorInfo(Hnc.Controls.Widgets.ColorSchemeStyle.Accent1);
            // Scheme colors are read separately so the ColorInfo carries a reference to the
            // document's color scheme; when this set is missing, ColorSchemeRef is left unset.
            var schemeColorParameterSet = ui.GetParameterSet(HslAppModule.ParameterType.DocSchemeColor, -1, -1);
            if (schemeColorParameterSet is not null)
            {
                ColorScheme cs = ParameterSetUtil.ToColorScheme(schemeColorParameterSet);
                if (ci is not null)
                    ci.ColorSchemeRef = cs;
                schemeColorParameterSet.Dispose();
                schemeColorParameterSet = null;
            }
            button.ColorInfo = ci;
            var brushSet = ui.GetBrushSet();
            if (brushSet is null)
                return;
            // Only a visible button records the brush set as recent; a hidden one still receives
            // its ColorInfo above.
            if (widget.Visibility == Hnc.Controls.AttrType.Visibility.Show)
                ui.SetRecentBrush(brushSet);
            brushSet = null;
        }
    }
}
