/*
 * Supplies the hatch background colour for a colour picker by walking the current frame's
 * background brush parameters. The path runs from the brush set to the hatch style item, then to
 * its hatch background colour item, then to that item's colour item, which is converted to a
 * ColorInfo. If any link along that path is missing, or there is no frame or UI helper, the result
 * is null.
 */
using Hnc.Controls.Widgets;
using Hsl.Updater;
using Hnc.Office.Util;

namespace Hsl.Updater.Background
{
    class BackgroundHatchBackgroundColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// The base receives the hatch background colour picker parameter type.
        /// </summary>
        public BackgroundHatchBackgroundColorListUpdater() :
            base(HslAppModule.ParameterType.ColorPickerFillBackHatchColor)
        {

        }

        protected override ColorInfo OnGetColorInfo()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return null;

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return null;

            ColorInfo colorInfo = null;
            HncParameterSetModule.HncParameterSet backgroundBrushSet = uiHelper.GetBackgroundBrushSet();
            if (backgroundBrushSet == null)
                return colorInfo;

            HncParameterSetModule.HncParameterSet item = backgroundBrushSet.GetItemSet(HslAppModule.BrushParaItemID.AttrBrushHatchStyle);
            if (item == null)
                return colorInfo;

            HncParameterSetModule.HncParameterSet paraSet_bgColor = item.GetItemSet(HslAppModule.BrushParaItemID.AttrBrushHatchBkColor);
            if (paraSet_bgColor == null)
                return colorInfo;

            HncParameterSetModule.HncParameterSet backgroundColorSet = paraSet_bgColor.GetItemSet(HslAppModule.BrushParaItemID.AttrBrushColor);

            if (paraSet_bgColor == null)
                return colorInfo;

            if (backgroundColorSet != null)
            {
                colorInfo = ParameterSetUtil.ToColorInfo(backgroundColorSet);
                // The conversion runs before Dispose, so the colour is read while the set is still
                // live; only this innermost set is disposed here.
                backgroundColorSet.Dispose();
            }
            return colorInfo;
        }
    }
}
