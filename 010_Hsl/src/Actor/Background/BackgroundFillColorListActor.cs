/*
 * Lets the inherited color logic take its color from the ColorPicker that raised the event.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Actor.Shape;
using Hsl.Define;

namespace Hsl.Actor.Background
{
    class BackgroundFillColorListActor : BackgroundFillZoneHeaderColorActor
    {
        public BackgroundFillColorListActor()
        {
        }

        /// <summary>
        /// Returns null when the sender is not a ColorPicker or has no current color, so callers
        /// must handle a missing color.
        /// </summary>
        protected override ColorInfo OnGetColorInfo(object sender)
        {
            ColorPicker colorPicker = sender as ColorPicker;
            if (colorPicker == null || colorPicker.CurrentColor == null)
            {
                return null;
            }

            return colorPicker.CurrentColor;
        }
    }
}
